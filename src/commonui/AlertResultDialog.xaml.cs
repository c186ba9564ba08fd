using MultiScreen.velvilix.commonutil;
using System.Windows;

namespace MultiScreen.velvilix.commonui
{
    /// <summary>
    /// A notice with confirm, or confirm and cancel. ShowDialog gives true for confirm, false for
    /// cancel or close.
    /// </summary>
    public partial class AlertResultDialog : Window
    {
        public enum Type
        {
            TYPE_CHOOSE,    // 确定和取消
            TYPE_NOTIRY     // 只有确定
        }

        private bool mIsDialog = false;

        public AlertResultDialog()
        {
            InitializeComponent();
            btn_confirm.Content = ResourceCluture.GetString("alert_dialog_confirm");
            btn_cancel.Content = ResourceCluture.GetString("alert_dialog_cancel");
        }

        public void setAlertResultDialogType(Type type)
        {
            btn_cancel.Visibility = type == Type.TYPE_CHOOSE ? Visibility.Visible : Visibility.Collapsed;
        }

        public void changeNoticeDescription(string text)
        {
            tb_notice_description.Text = text;
        }

        /// <summary>
        /// DialogResult may only be set on a window shown by ShowDialog, so this remembers how
        /// the dialog was shown; a dialog opened with Show just closes.
        /// </summary>
        public new bool? ShowDialog()
        {
            mIsDialog = true;
            return base.ShowDialog();
        }

        private void btn_confirm_Click(object sender, RoutedEventArgs e)
        {
            closeWithResult(true);
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            closeWithResult(false);
        }

        private void closeWithResult(bool result)
        {
            if (mIsDialog)
            {
                // setting DialogResult closes the dialog
                DialogResult = result;
            }
            else
            {
                Close();
            }
        }
    }
}
