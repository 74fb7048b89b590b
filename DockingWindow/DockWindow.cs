// EditQuestionForm imports this namespace; nothing in it is used.
namespace DockingWindow.DockWindow
{
}
