// Stand-in for AntdUI: MenuItem, only the target of a using alias in the program.
namespace AntdUI
{
    public class MenuItem
    {
    }
}
