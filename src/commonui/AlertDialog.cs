namespace MultiScreen.velvilix.commonui
{
    /// <summary>
    /// The AlertResultDialog with its type given at construction.
    /// </summary>
    public class AlertDialog : AlertResultDialog
    {
        public AlertDialog(Type type)
        {
            setAlertResultDialogType(type);
        }
    }
}
