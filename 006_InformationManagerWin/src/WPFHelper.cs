/*
 * Makes a WinForms form the owner of a WPF window by passing the form's native handle through
 * WindowInteropHelper.
 */
using System.Windows.Interop;
using System.Windows;
using System.Windows.Forms;


namespace InformationManagerWin
{
    public class WPFHelper
    {
        public static void SetOwner(Form ownerForm, Window window)
        {
            var interopHelper = new WindowInteropHelper(window);
            interopHelper.Owner = ownerForm.Handle;
        }
    }
}
