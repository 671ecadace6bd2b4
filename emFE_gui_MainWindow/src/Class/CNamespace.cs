// using 宣言からのみ参照される名前空間の宣言（型は含まない）

namespace emFE_gui_MainWindow.Page
{
}

namespace emFE_gui_MainWindow.Frm
{
}

namespace emFE_gui_MainWindow.winhandler
{
}
