// Stand-in for DevExpress's DXErrorProvider (not the real library): shows the message at the
// control through a Windows Forms ErrorProvider, with the icon that the GetErrorIcon handlers give.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, User1 }

    public class GetErrorIconEventArgs
    {
        public GetErrorIconEventArgs(ErrorType errorType)
        {
            ErrorType = errorType;
        }
        public ErrorType ErrorType { get; }
        public Image ErrorIcon { get; set; }
    }

    public delegate void GetErrorIconEventHandler(GetErrorIconEventArgs e);

    public class DXErrorProvider
    {
        public static event GetErrorIconEventHandler GetErrorIcon;
        readonly ErrorProvider saglayici = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public void SetError(Control control, string message, ErrorType errorType)
        {
            var args = new GetErrorIconEventArgs(errorType);
            GetErrorIcon?.Invoke(args);
            if (args.ErrorIcon != null)
                saglayici.Icon = Icon.FromHandle(new Bitmap(args.ErrorIcon, 16, 16).GetHicon());
            saglayici.SetError(control, message);
        }

        public string GetError(Control control)
        {
            return saglayici.GetError(control);
        }
    }
}
