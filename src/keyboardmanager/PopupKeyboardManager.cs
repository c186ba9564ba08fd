using MultiScreen.velvilix.commonutil;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace MultiScreen.velvilix.keyboardmanager
{
    /// <summary>
    /// Fills the layout list window: one row per layout of the current package, with a pick and an
    /// edit action, and reports the list's state to the window.
    /// </summary>
    public class PopupKeyboardManager
    {
        private const int MAX_KEYBOARD_COUNT = 5;
        private const double ITEM_HEIGHT = 40;

        private KeyboardManager mKeyboardManager;
        private StackPanel mContentPanel;
        private IPopupKeyboardCallback mCallback;

        public PopupKeyboardManager(KeyboardManager keyboardManager, StackPanel contentPanel, IPopupKeyboardCallback callback)
        {
            mKeyboardManager = keyboardManager;
            mContentPanel = contentPanel;
            mCallback = callback;
            initKeyboardList();
            mCallback.onInitCheckboxState(mKeyboardManager.isKeyboardEnabled());
        }

        private void initKeyboardList()
        {
            List<string> names = mKeyboardManager.getKeyboardNames();
            // the empty view comes out; the window puts it back when there is no layout
            mContentPanel.Children.Clear();
            if (names.Count == 0)
            {
                mCallback.onEmptyKeyboardList();
            }
            string current = mKeyboardManager.getCurrentKeyboardName();
            foreach (string name in names)
            {
                mContentPanel.Children.Add(createItem(name, name == current));
            }
            // the window sizes its disable mask from the panel's height
            mContentPanel.Height = Math.Max(names.Count, 1) * ITEM_HEIGHT;
            mCallback.onKeyboardListHeightChanged(mContentPanel.Height);
            mCallback.onUpdateAddKeyboardEnabled(names.Count < MAX_KEYBOARD_COUNT);
        }

        private UIElement createItem(string name, bool isCurrent)
        {
            Grid item = new Grid { Height = ITEM_HEIGHT };
            item.ColumnDefinitions.Add(new ColumnDefinition());
            item.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // the name in a TextBlock, so an underscore is not taken as an access key
            RadioButton pick = new RadioButton
            {
                Content = new TextBlock { Text = name },
                GroupName = "keyboard_list",
                IsChecked = isCurrent,
                VerticalAlignment = VerticalAlignment.Center
            };
            pick.Click += delegate
            {
                mKeyboardManager.selectKeyboard(name);
                mCallback.onCloseKeyboardPopup();
            };
            item.Children.Add(pick);

            Button edit = new Button
            {
                Content = ResourceCluture.GetString("keyboard_map_edit"),
                Padding = new Thickness(8, 2, 8, 2),
                VerticalAlignment = VerticalAlignment.Center
            };
            Grid.SetColumn(edit, 1);
            edit.Click += delegate
            {
                // the list window is topmost, so it closes before the editor opens
                mCallback.onCloseKeyboardPopup();
                mKeyboardManager.editKeyboard(name);
            };
            item.Children.Add(edit);
            return item;
        }

        /// <summary>
        /// Places the list window just above the video window's bottom bar.
        /// </summary>
        public void showAboveToolbar()
        {
            Window popup = Window.GetWindow(mContentPanel);
            Window toolBar = mKeyboardManager.getVideoContainer().getBottomToolBar();
            popup.Left = toolBar.Left + (toolBar.ActualWidth - popup.Width) / 2;
            popup.Top = toolBar.Top - popup.ActualHeight;
            // the window's height is known once it has sized itself to its content
            popup.SizeChanged += delegate
            {
                popup.Top = toolBar.Top - popup.ActualHeight;
            };
        }

        public void add_keyboard_Click()
        {
            mKeyboardManager.addKeyboard();
        }

        public void cbx_keyboard_Checked()
        {
            mKeyboardManager.setKeyboardEnabled(true);
        }

        public void cbx_keyboard_Unchecked()
        {
            mKeyboardManager.setKeyboardEnabled(false);
        }
    }
}
