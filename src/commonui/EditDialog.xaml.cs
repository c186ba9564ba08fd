using MultiScreen.velvilix.commonutil;
using System.Windows;

namespace MultiScreen.velvilix.commonui
{
    /// <summary>
    /// A title, one text box, confirm and cancel. Confirm only tells the listener and leaves the
    /// dialog open, so the caller closes it once the text passes its checks; cancel tells the
    /// listener and closes.
    /// </summary>
    public partial class EditDialog : Window
    {
        public interface PostiveButtonClick
        {
            void onClick(bool isPosticeButtonClick);
        }

        public interface NegativeButtonClick
        {
            void onClick(bool isPosticeButtonClick);
        }

        private PostiveButtonClick mPostiveButtonClick;
        private NegativeButtonClick mNegativeButtonClick;

        public EditDialog()
        {
            InitializeComponent();
            btn_confirm.Content = ResourceCluture.GetString("alert_dialog_confirm");
            btn_cancel.Content = ResourceCluture.GetString("alert_dialog_cancel");
        }

        public void changeNoticeTitle(string text)
        {
            tb_notice_title.Text = text;
        }

        public void setPositiveButtonClick(PostiveButtonClick listener)
        {
            mPostiveButtonClick = listener;
        }

        public void setNegativeButtonClick(NegativeButtonClick listener)
        {
            mNegativeButtonClick = listener;
        }

        public string GetEditBoxText()
        {
            return tb_edit.Text;
        }

        public void ChangeEditBoxText(string text)
        {
            tb_edit.Text = text;
        }

        private void btn_confirm_Click(object sender, RoutedEventArgs e)
        {
            mPostiveButtonClick?.onClick(true);
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            mNegativeButtonClick?.onClick(false);
            Close();
        }
    }
}
