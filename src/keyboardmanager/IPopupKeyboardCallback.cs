namespace MultiScreen.velvilix.keyboardmanager
{
    /// <summary>
    /// What the layout list window hears from its PopupKeyboardManager.
    /// </summary>
    public interface IPopupKeyboardCallback
    {
        void onCloseKeyboardPopup();

        void onUpdateAddKeyboardEnabled(bool addEnabled);

        /// <summary>
        /// The list is empty: the window puts its empty view back into the list panel.
        /// </summary>
        void onEmptyKeyboardList();

        void onKeyboardListHeightChanged(double height);

        void onInitCheckboxState(bool keyboard_state);
    }
}
