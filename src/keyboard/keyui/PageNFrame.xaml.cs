using MultiScreen.velvilix.commonutil;
using MultiScreen.velvilix.devicemanager.revertcontroll.keymap;
using MultiScreen.velvilix.keyboardmanager;
using MultiScreen.velvilix.mainwindow;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace MultiScreen.velvilix.keyboard.keyui
{
    /// <summary>
    /// The key-map layer over the phone's picture: shows a layout's keys in play and edits them
    /// together with a KeyboardEditWindow. While editing, the KeyMap's nodes follow the views.
    /// </summary>
    public partial class PageNFrame : UserControl
    {
        // which of the editor's toggles the layout holds; set whenever a layout is loaded
        public bool leftButtonChecked;
        public bool rightButtonChecked;
        public bool mouseMoveChecked;
        public bool steerWheelChecked;

        private VideoContainer mVideoContainer;
        private KeyboardManager mKeyboardManager;
        private KeyMap mKeyMap;     // the layout shown, or null
        private KeyboardEditWindow mKeyboardEditWindow;
        private KeyboardListWindow mKeyboardListWindow;
        private bool mModified;

        public PageNFrame(VideoContainer videoContainer)
        {
            InitializeComponent();
            mVideoContainer = videoContainer;
            mKeyboardManager = new KeyboardManager(this, videoContainer);
            mKeyboardManager.showCurrentKeyboard();
        }

        /// <summary>
        /// Shows the layout in play, or nothing for null; editing in progress ends unsaved.
        /// </summary>
        public void showKeyMap(KeyMap keyMap)
        {
            closeEditWindow();
            mKeyMap = keyMap;
            loadViews(BaseKey.State.STATE_GAME);
        }

        /// <summary>
        /// Shows the layout for editing and opens its editor.
        /// </summary>
        public void editKeyMap(KeyMap keyMap)
        {
            closeEditWindow();
            mKeyMap = keyMap;
            loadViews(BaseKey.State.STATE_EDIT);

            KeyboardEditWindow window = new KeyboardEditWindow(this);
            mKeyboardEditWindow = window;
            // closed from its title bar: the layer goes back to the layout as saved
            window.Closed += delegate
            {
                if (mKeyboardEditWindow == window)
                {
                    mKeyboardEditWindow = null;
                    mKeyboardManager.showCurrentKeyboard();
                }
            };
            window.Owner = mVideoContainer;
            window.setKeyMap(keyMap);
            window.Show();
        }

        public void showKeyboardList()
        {
            if (mKeyboardListWindow != null)
            {
                mKeyboardListWindow.closeWindow();
            }
            mKeyboardListWindow = new KeyboardListWindow(mKeyboardManager);
            mKeyboardListWindow.showWindow();
        }

        public KeyFrame addKeyFrame(int code, Point point, BaseKey.State state)
        {
            return addKeyFrame(code, point, state, KeyMap.NodeType.KEY, false);
        }

        /// <summary>
        /// Makes a KeyFrame at a point relative to the picture; the caller adds it to root_panel.
        /// </summary>
        public KeyFrame addKeyFrame(int code, Point point, BaseKey.State state, KeyMap.NodeType type, bool isPackage)
        {
            KeyMap.KeyNode node = new KeyMap.KeyNode { type = type, code = code, x = point.X, y = point.Y, isPackage = isPackage };
            KeyFrame keyFrame = new KeyFrame(this, node, state);
            keyFrame.layout(root_panel.ActualWidth, root_panel.ActualHeight);
            mModified = true;
            return keyFrame;
        }

        public void addLeftButton()
        {
            addView(addKeyFrame(KeyFrame.CODE_MOUSE_LEFT, new Point(0.5, 0.5), BaseKey.State.STATE_NEW));
            onViewChanged();
        }

        public void addRightButton()
        {
            addView(addKeyFrame(KeyFrame.CODE_MOUSE_RIGHT, new Point(0.5, 0.5), BaseKey.State.STATE_NEW));
            onViewChanged();
        }

        public void addMouseMove(Point point, BaseKey.State state)
        {
            KeyMap.KeyNode node = new KeyMap.KeyNode { type = KeyMap.NodeType.MOUSE_MOVE, x = point.X, y = point.Y };
            addView(new MouseMoveFrame(this, node, state));
            onViewChanged();
        }

        public void removeMouseMove()
        {
            removeViews(getViews().OfType<MouseMoveFrame>());
        }

        /// <param name="radius">relative to the picture width</param>
        public void addSteerWheel(Point point, double radius)
        {
            KeyMap.KeyNode node = new KeyMap.KeyNode { type = KeyMap.NodeType.STEER_WHEEL, x = point.X, y = point.Y, radius = radius };
            addView(new SteerWheel(this, node, BaseKey.State.STATE_NEW));
            onViewChanged();
        }

        public void removeSteerWheel()
        {
            removeViews(getViews().OfType<SteerWheel>());
        }

        /// <summary>
        /// Every KeyFrame with that code goes, and its nodes leave the KeyMap.
        /// </summary>
        public void removeAllRepeatKeyFrame(int code)
        {
            removeViews(getViews().OfType<KeyFrame>().Where(keyFrame => keyFrame.getCode() == code));
        }

        public int getKeyFrameCount()
        {
            return getViews().OfType<KeyFrame>().Count();
        }

        public int getKeyNodeCount()
        {
            return getViews().Count;
        }

        /// <summary>
        /// Any add, remove, move or key change since the layout was loaded or saved.
        /// </summary>
        public bool isModified()
        {
            return mModified;
        }

        /// <summary>
        /// Writes the views into the KeyMap's nodes; keys not chosen yet are left out.
        /// </summary>
        public void toKeyNode()
        {
            List<KeyMap.KeyNode> nodes = mKeyMap.getNodes();
            nodes.Clear();
            foreach (BaseKey view in getViews())
            {
                if (view is KeyFrame && view.getCode() == 0)
                {
                    continue;
                }
                nodes.Add(view.getNode());
            }
        }

        /// <summary>
        /// Editing ends after a save: the editor closes and the layer shows the layout in play.
        /// </summary>
        public void toGameMode()
        {
            closeEditWindow();
            loadViews(BaseKey.State.STATE_GAME);
            mVideoContainer.changeGameKeyFocus();
        }

        /// <summary>
        /// Rebuilds the views from the KeyMap.
        /// </summary>
        public void reset()
        {
            loadViews(BaseKey.State.STATE_EDIT);
        }

        public void exitEdit()
        {
            closeKeyboardEditWindow();
        }

        /// <summary>
        /// The editor closes and the layer shows the current layout as saved, or none when its
        /// file is gone.
        /// </summary>
        public void closeKeyboardEditWindow()
        {
            closeEditWindow();
            mKeyboardManager.showCurrentKeyboard();
            mVideoContainer.changeGameKeyFocus();
        }

        /// <summary>
        /// A view was moved or got its key: the layer is modified and the nodes follow.
        /// </summary>
        internal void onViewChanged()
        {
            mModified = true;
            toKeyNode();
        }

        private void closeEditWindow()
        {
            mModified = false;
            if (mKeyboardEditWindow != null)
            {
                KeyboardEditWindow window = mKeyboardEditWindow;
                mKeyboardEditWindow = null;
                window.Close();
            }
        }

        private List<BaseKey> getViews()
        {
            return root_panel.Children.OfType<BaseKey>().ToList();
        }

        private void addView(BaseKey view)
        {
            view.layout(root_panel.ActualWidth, root_panel.ActualHeight);
            root_panel.Children.Add(view);
        }

        private void removeViews(IEnumerable<BaseKey> views)
        {
            foreach (BaseKey view in views.ToList())
            {
                root_panel.Children.Remove(view);
            }
            onViewChanged();
        }

        private void loadViews(BaseKey.State state)
        {
            root_panel.Children.Clear();
            root_panel.Opacity = SettingConfig.getKeyboardAlphaValue() / 100.0;
            mModified = false;
            leftButtonChecked = false;
            rightButtonChecked = false;
            mouseMoveChecked = false;
            steerWheelChecked = false;
            if (mKeyMap == null)
            {
                return;
            }
            foreach (KeyMap.KeyNode node in mKeyMap.getNodes())
            {
                switch (node.type)
                {
                    case KeyMap.NodeType.KEY:
                        addView(new KeyFrame(this, node, state));
                        leftButtonChecked |= node.code == KeyFrame.CODE_MOUSE_LEFT;
                        rightButtonChecked |= node.code == KeyFrame.CODE_MOUSE_RIGHT;
                        break;
                    case KeyMap.NodeType.MOUSE_MOVE:
                        addView(new MouseMoveFrame(this, node, state));
                        mouseMoveChecked = true;
                        break;
                    case KeyMap.NodeType.STEER_WHEEL:
                        addView(new SteerWheel(this, node, state));
                        steerWheelChecked = true;
                        break;
                }
            }
        }

        // the views keep their relative places when the picture is resized
        private void root_panel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            foreach (BaseKey view in getViews())
            {
                view.layout(e.NewSize.Width, e.NewSize.Height);
            }
        }
    }
}
