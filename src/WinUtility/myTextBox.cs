using System.Windows.Forms;

namespace WinUtility
{
    /// <summary>
    /// One parameter box of FUIParameters, which stacks as many as the item needs. The owning form
    /// is passed in but nothing more is asked of the box than a plain TextBox gives.
    /// </summary>
    public class myTextBox : TextBox
    {
        public myTextBox(Form p_owner)
        {
        }
    }
}
