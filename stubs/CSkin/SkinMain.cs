// 替身：CSkin 皮肤库（没有可用的包源）的最小替代品，只提供本程序用到的 CCWin.SkinMain。
// 换上真正的 CSkin.dll 即可去掉此项目。
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>
    /// 皮肤窗体基类的替身：一个普通的 Form
    /// </summary>
    public class SkinMain : Form
    {
    }
}
