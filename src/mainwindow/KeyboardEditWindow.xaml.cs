/*
 * Edits one key layout (a KeyMap) that is shown on a PageNFrame: the layout name, the key-view
 * opacity and mouse sensitivity sliders, and the key frames, mouse buttons, mouse-move control and
 * steering wheel. Most handlers change two places, the KeyMap data and the PageNFrame view, and
 * they keep the two in step. setKeyMap must be called after construction and before the buttons
 * are used, because most handlers read mKeyMap. Saving goes through save() or through the
 * EditDialog callback onClick; both check the name against the files in the package's layout
 * directory, and Save As is capped at five files in that directory. System.Windows.Forms is
 * imported for the Keys enum, and the using aliases pick the WPF types wherever the two libraries
 * share a name.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using MultiScreen.velvilix.commonutil;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using MultiScreen.velvilix.commonui;
using Microsoft.Win32;
using MultiScreen.velvilix.keyboard.keyui;
using System.Windows.Forms;
using Application = System.Windows.Application;
using DataObject = System.Windows.DataObject;
using TextBox = System.Windows.Controls.TextBox;
using Window = System.Windows.Window;
using MessageBox = System.Windows.MessageBox;
using System.Text.RegularExpressions;
using MultiScreen.velvilix.devicemanager.revertcontroll.keymap;

namespace MultiScreen.velvilix.mainwindow
{
    /// <summary>
    /// KeyboardEditWindow.xaml 的交互逻辑
    /// </summary>
    public partial class KeyboardEditWindow : Window, EditDialog.PostiveButtonClick, EditDialog.NegativeButtonClick
    {
        /// <summary>
        /// Layout being edited. It is null until setKeyMap runs, and most handlers dereference it.
        /// </summary>
        private KeyMap mKeyMap;
        /// <summary>
        /// Key-layout surface this window edits. It is set once in the constructor and holds both
        /// the view and the edit-mode state, such as the modified flag and the toggle flags of the
        /// mouse and wheel buttons.
        /// </summary>
        private PageNFrame mPageNFrame;
        /// <summary>
        /// Replaced through createAlertResultDialog before each use, because a WPF window that has
        /// been closed cannot be shown again.
        /// </summary>
        private AlertResultDialog mAlertResultDialog;
        /// <summary>
        /// Kept between uses of the Save As button. createEditDialog rebuilds it only when it is
        /// null or no longer loaded.
        /// </summary>
        private EditDialog mEditDialog;

        /// <summary>
        /// Matches the whole string: one or more characters, each a CJK ideograph in the given
        /// range, an ASCII letter, a digit or an underscore. The plus makes an empty string fail.
        /// </summary>
        private Regex regexChinese = new Regex("^[\u4e00-\u9fa5a-zA-Z0-9_]+$");

        public KeyboardEditWindow(PageNFrame pageNFrame)
        {
            InitializeComponent();
            this.mPageNFrame = pageNFrame;
        }

        /// <summary>
        /// Shows the layout's name, disables Save As when the package directory already holds five
        /// or more files, and sets up both sliders from the values stored in the layout. Each call
        /// attaches another pair of ValueChanged handlers to the sliders.
        /// </summary>
        public void setKeyMap(KeyMap keyMap) 
        {
            this.mKeyMap = keyMap;
            this.tb_keyboard.Text = keyMap.getScriptName();

            // This package directory is the same one onClick and saveAs count when they check the
            // limit of five.
            string mapPath = KeyMap.getKeyMapPath(mKeyMap.getPackageName());
            if (!string.IsNullOrEmpty(mapPath)) 
            {
                var files = Directory.GetFiles(mapPath);
                if (files != null && files.Length >= 5) 
                {
                    btn_save_as.IsEnabled = false;
                }
            }
            
            // The two 70s only give the ref arguments a definite value. initTrackNum overwrites
            // both from the layout.
            int alphaValue = 70; //按键视图透明度
            int mouseSensitivityValue = 70; //鼠标灵敏度
            initTrackNum(ref alphaValue, ref mouseSensitivityValue);
            initViewShowForTrack(alphaValue, mouseSensitivityValue);
        }

        /// <summary>
        /// 获取所有文萍数值
        /// </summary>
        /// <param name="alphaValue"></param>
        /// <param name="mouseSensitivityValue"></param>
        private void initTrackNum(ref int alphaValue, ref int mouseSensitivityValue){
            alphaValue = mKeyMap.gettrack_key_alphaValue();
            mouseSensitivityValue = mKeyMap.gettrack_mouse_sensitiveValue();
        }

        /// <summary>
        /// Value is assigned before each handler is attached, so setting the initial value writes
        /// nothing back to the layout or to SettingConfig. Both sliders run from 40 to 100.
        /// </summary>
        private void initViewShowForTrack(int alphaValue, int mouseSensitivityValue) {
            this.slider_key_alpha.Minimum = 40;                //最小值
            this.slider_key_alpha.Maximum = 100;               //最大值
            this.slider_key_alpha.Value = alphaValue;              //当前值
            this.slider_key_alpha.ValueChanged += delegate
            {
                // Slider values are doubles, and the cast truncates them, so 72.9 becomes 72.
                int alpha = (int)this.slider_key_alpha.Value;
                this.mKeyMap.settrack_key_alphaValue(alpha);
                SettingConfig.setKeyboardAlphaValue(alpha);
                // Opacity is read back from SettingConfig and scaled to 0..1. For example, alpha
                // 70 gives an opacity of 0.7, and the minimum of 40 gives 0.4.
                this.mPageNFrame.root_panel.Opacity = SettingConfig.getKeyboardAlphaValue()/100f;
            };
            this.slider_mouse_sensitive.Minimum = 40;                //最小值
            this.slider_mouse_sensitive.Maximum = 100;               //最大值
            this.slider_mouse_sensitive.Value = mouseSensitivityValue;              //当前值
            this.slider_mouse_sensitive.ValueChanged += delegate
            {
                int value = (int)this.slider_mouse_sensitive.Value;
                this.mKeyMap.settrack_mouse_sensitiveValue(value);
                // Sensitivity is stored in the layout and in SettingConfig. Unlike alpha, it
                // changes nothing in the view here.
                SettingConfig.setMosueControllValue(value);
            };
        }

        //删除
        private void btn_delete_Click(object sender, RoutedEventArgs e)
        {
            // Deletes the layout, then closes this editor and returns to the list, without asking
            // the user to confirm.
            mKeyMap.deleteKeyboard();
            mPageNFrame.closeKeyboardEditWindow();
            mPageNFrame.showKeyboardList();
        }

        //关闭 编辑界面
        private void btn_close_Click(object sender, RoutedEventArgs e)
        {
            // A fresh alert dialog is built first, although only the modified branch shows it.
            createAlertResultDialog();

            //判断是否需要弹出保存提示
            if (mPageNFrame.isModified())
            {
                // With unsaved changes and a layout that may be overwritten, the user is asked
                // whether to save. Declining still leaves edit mode, and the changes are not
                // written.
                if (mKeyMap.isAllowModify())
                {
                    mAlertResultDialog.setAlertResultDialogType(AlertResultDialog.Type.TYPE_CHOOSE);
                    mAlertResultDialog.changeNoticeDescription(ResourceCluture.GetString("keyboard_save"));
                    bool? result = mAlertResultDialog.ShowDialog();
                    if (result == true)
                    {
                        //保存
                        // A refused save keeps the layout open in edit mode with its changes.
                        if (!save()) return;
                    }

                    // exitEdit runs after a save, or when the user chose not to save.
                    mPageNFrame.exitEdit();
                }
                else 
                {
                    //需要另存为一个
                    mAlertResultDialog.setAlertResultDialogType(AlertResultDialog.Type.TYPE_CHOOSE);
                    // A layout that may not be modified gets a different prompt. Its result is not
                    // read and exitEdit is not called, so the window stays in edit mode.
                    mAlertResultDialog.changeNoticeDescription(ResourceCluture.GetString("keyboard_save_as"));
                    mAlertResultDialog.ShowDialog();
                }
            }
            else
            {
                //没有进行任何操作 如果是新增加的，就删除文件
                if (mPageNFrame.getKeyFrameCount() == 0) 
                {
                    // With no changes and no key frames, the layout counts as newly created and
                    // empty, so its file is deleted before edit mode is left.
                    LoggerUtils.Debug("new add file and no add key so delete file and exit.");
                    mKeyMap.deleteKeyboard();
                }
                mPageNFrame.exitEdit();
            }
        }

        private void createAlertResultDialog() 
        {
            mAlertResultDialog = new AlertResultDialog();
        }

        /// <summary>
        /// Runs on every text change and only warns. The text stays as typed, so a failing name
        /// stays in the box, and the alert comes back at each later change that still fails.
        /// Clearing the box also raises the alert, since the pattern needs at least one character.
        /// </summary>
        private void editTextBox_TextChanged(object sender, EventArgs e)
        {
            bool err = false;
            //限制文本输入,只有是中文、字母 数字、下划线才允许输入（\\u4e00-\\u9fa5表示中文）
            if (!this.regexChinese.IsMatch(this.tb_keyboard.Text))
            {
                err = true;             
            }
            
            if (err)
            {
                createAlertResultDialog();
                mAlertResultDialog.setAlertResultDialogType(AlertResultDialog.Type.TYPE_NOTIRY);
                mAlertResultDialog.changeNoticeDescription(ResourceCluture.GetString("keyboard_keychar_not_stand"));
                mAlertResultDialog.ShowDialog();
            }
        }

        //保存
        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            // Saving with no key nodes is refused with a notice. The bool from save() is not
            // needed here, because a refused save simply leaves the window as it is.
            if (noKeyAdd()) return;
            
            save();
        }

        //检查是否有键被添加，没有则提醒
        private bool noKeyAdd() 
        {
            // Counts key nodes, whereas btn_close_Click and the add-key handlers count key frames.
            int count = mPageNFrame.getKeyNodeCount();
            LoggerUtils.Debug("save to childCount:" + count);
            if (count == 0)
            {
                AlertDialog alertDialog = new AlertDialog(AlertDialog.Type.TYPE_NOTIRY);
                alertDialog.changeNoticeDescription(ResourceCluture.GetString("keyboard_no_key_add"));
                // Show is non-modal, so the caller returns at once while the notice stays up.
                alertDialog.Show();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when the name is empty or taken and nothing was written.
        /// </summary>
        private bool save()
        {
            // The text box is never reverted by editTextBox_TextChanged, so the checks for an
            // empty or duplicate name are made here.
            string newName = this.tb_keyboard.Text;

            // Keeping the current name saves over the layout's own file and skips the checks
            // below. For example, layout "fps" with "fps" in the box saves at once, while "fps2"
            // goes on to the empty and duplicate checks.
            if (string.Equals(mKeyMap.getScriptName(), newName))
            {
                save(newName);
                return true;
            }

            if (string.IsNullOrEmpty(newName))
            {
                createAlertResultDialog();
                mAlertResultDialog.setAlertResultDialogType(AlertResultDialog.Type.TYPE_NOTIRY);
                mAlertResultDialog.changeNoticeDescription(ResourceCluture.GetString("keyboard_save_not_name"));
                mAlertResultDialog.ShowDialog();
                return false;
            }

            //存储到这个包名下
            var fullpath = KeyMap.getKeyMapPath(mKeyMap.getPackageName());
            // Each file name in the package directory is compared with the new name, and a clash
            // refuses the save before anything is written. string.Equals here is ordinal and
            // case-sensitive, so "FPS" does not clash with "fps".
            var files = Directory.GetFiles(fullpath);
            for (int i = 0; i < files.Length; ++i)
            {
                var path = files[i];

                if (string.Equals(Path.GetFileName(path), newName))
                {
                    createAlertResultDialog();
                    mAlertResultDialog.setAlertResultDialogType(AlertResultDialog.Type.TYPE_NOTIRY);
                    mAlertResultDialog.changeNoticeDescription(ResourceCluture.GetString("keyboard_save_rename"));
                    mAlertResultDialog.ShowDialog();
                    LoggerUtils.Info("save as error, repeat name:"+path);
                    return false;
                }
            }
            
            // The name is new and not empty. A rename still writes through saveKeyMap, the same
            // path as saving in place, not through saveAs.
            save(newName);
            return true;
        }

        /// <summary>
        /// Shared tail of the save paths. The view is switched with toKeyNode before the layout is
        /// written and back with toGameMode afterwards. Then the mouse-control tip is checked and
        /// the layout list is shown again.
        /// </summary>
        private void save(string newName)
        {
            mPageNFrame.toKeyNode();
            mKeyMap.saveKeyMap(newName);
            mPageNFrame.toGameMode();
            //阻塞
            mKeyMap.checkMouseControlTip();
            mPageNFrame.showKeyboardList();
        }

        /// <summary>
        /// Same sequence as save(string), but it writes through KeyMap.saveAs and then recounts the
        /// package directory.
        /// </summary>
        private void saveAs(string newName)
        {
            mPageNFrame.toKeyNode();
            mKeyMap.saveAs(newName);
            mPageNFrame.toGameMode();
            // The count is taken after the write. For example, four files plus the new one make
            // five, which disables Save As.
            var files = Directory.GetFiles(KeyMap.getKeyMapPath(mKeyMap.getPackageName()));
            if (files != null && files.Length >= 5)
            {
                btn_save_as.IsEnabled = false;
            }
            //阻塞
            mKeyMap.checkMouseControlTip();
            mPageNFrame.showKeyboardList();
        }

        //重置
        private void btn_reset_Click(object sender, RoutedEventArgs e)
        {
            // Reloads the layout from its script first, then resets the view, so unsaved edits are
            // dropped in both.
            mKeyMap.LoadScript();
            mPageNFrame.reset();

        }

        /// <summary>
        /// Reuses the dialog while it is still loaded and rebuilds it after it has closed. This
        /// window registers itself for both buttons, so onClick receives either press.
        /// </summary>
        private void createEditDialog()
        {
            if (this.mEditDialog == null || !this.mEditDialog.IsLoaded)
            {
                this.mEditDialog = new EditDialog();
                this.mEditDialog.changeNoticeTitle(ResourceCluture.GetString("keyboard_save_as_button"));
                this.mEditDialog.setNegativeButtonClick(this);
                this.mEditDialog.setPositiveButtonClick(this);               
            }
        }

        /// <summary>
        /// EditDialog calls this for both of its buttons, and only a positive press does anything.
        /// The checks run in order: empty name, file count, then duplicate name. Each refusal
        /// returns with the dialog still open, so the user can change the name and try again.
        /// </summary>
        public void onClick(bool isPosticeButtonClick)
        {
            if (isPosticeButtonClick)
            {
                string name = this.mEditDialog.GetEditBoxText();
                if (string.IsNullOrEmpty(name))
                {
                    LoggerUtils.Debug("Name cannot be empty, please enter");
                    createAlertResultDialog();
                    mAlertResultDialog.setAlertResultDialogType(AlertResultDialog.Type.TYPE_NOTIRY);
                    mAlertResultDialog.changeNoticeDescription(ResourceCluture.GetString("keyboard_save_not_name"));
                    mAlertResultDialog.ShowDialog();
                    return;
                }

                //存储到这个包名下
                var fullpath = KeyMap.getKeyMapPath(mKeyMap.getPackageName());
                string[] fileList = null;
                // A missing directory leaves fileList null. That passes the count check and gives
                // an empty loop below.
                if (Directory.Exists(fullpath))
                {
                    fileList = Directory.GetFiles(fullpath);
                }

                // Five is the cap on layouts per package, the same limit setKeyMap and saveAs use
                // to disable the button. With five files already present, no sixth is written.
                if (fileList != null && fileList.Length >= 5)
                {
                    LoggerUtils.Debug("Unable to save, maximum quantity reached");
                    createAlertResultDialog();
                    mAlertResultDialog.setAlertResultDialogType(AlertResultDialog.Type.TYPE_NOTIRY);
                    mAlertResultDialog.changeNoticeDescription(ResourceCluture.GetString("keyboard_save_name_max"));
                    mAlertResultDialog.ShowDialog();
                    return;
                }

                foreach (string path in fileList ?? new string[0])
                {
                    // Layout files are named exactly after their layouts, so whole file names are
                    // compared, as in save(); a dotted name such as "v1.2" is caught too.
                    if (string.Equals(Path.GetFileName(path), name))
                    {
                        createAlertResultDialog();
                        mAlertResultDialog.setAlertResultDialogType(AlertResultDialog.Type.TYPE_NOTIRY);
                        mAlertResultDialog.changeNoticeDescription(ResourceCluture.GetString("keyboard_save_rename"));
                        mAlertResultDialog.ShowDialog();
                        return;
                    }
                }

                // The dialog closes only after every check has passed, and before saveAs runs.
                mEditDialog.Close();

                saveAs(name);
            }
            
        }

        //另存为
        private void btn_save_as_Click(object sender, RoutedEventArgs e)
        {
            // The file cap is not checked here. It rests on the button being disabled and on the
            // check inside onClick.
            if (noKeyAdd()) return;

            createEditDialog();
            this.mEditDialog.ChangeEditBoxText(this.tb_keyboard.Text);
            // The dialog is modal. The save itself happens in onClick while this call is blocked.
            this.mEditDialog.ShowDialog();
        }

      
        //映射
        private async void btn_package_map_Click(object sender, RoutedEventArgs e)
        {
            // The key limit is 50 key frames, counted the same way as in btn_add_key_Click.
            if (mPageNFrame.getKeyFrameCount() >= 50)
            {
                createAlertResultDialog();
                mAlertResultDialog.setAlertResultDialogType(AlertResultDialog.Type.TYPE_NOTIRY);
                mAlertResultDialog.changeNoticeDescription(ResourceCluture.GetString("keyboard_add_to_max_keycount"));
                mAlertResultDialog.ShowDialog();
                return;
            }

            //初始化添加到界面 xy坐标等信息
            KeyFrame normalKey = mPageNFrame.addKeyFrame(0, new Point(0.5, 0.5), BaseKey.State.STATE_NEW, 0, true);//这个既是创建viewtype，也是添加
            // Centres the frame on its anchor. For example, anchor X 400 and width 60 give a left
            // edge of 370.
            Canvas.SetLeft(normalKey, normalKey.mAnchor.X - normalKey.Width / 2);
            Canvas.SetTop(normalKey, normalKey.mAnchor.Y - normalKey.Height / 2);
            //添加
            this.mPageNFrame.root_panel.Children.Add(normalKey);
            // Focus is deferred by awaiting 100 ms on the UI thread, so the newly added child can
            // be laid out before it takes keyboard focus. The handler is async void, so nothing
            // awaits it.
            await Task.Delay(100);
            normalKey.Focus();
        }

        //增加键盘映射
        private async void btn_add_key_Click(object sender, RoutedEventArgs e)
        {
            // Unlike btn_package_map_Click, this handler creates the dialog before the limit
            // check.
            createAlertResultDialog();
            if (this.mPageNFrame.getKeyFrameCount() >= 50) //  max counts
            {
                mAlertResultDialog.setAlertResultDialogType(AlertResultDialog.Type.TYPE_NOTIRY);
                mAlertResultDialog.changeNoticeDescription(ResourceCluture.GetString("keyboard_add_to_max_keycount"));
                mAlertResultDialog.ShowDialog();
                return;
            }
            
            //初始化添加到界面 xy坐标等信息
            Point point = new Point(0.5, 0.5);
            // Same as the package-map button, except that addKeyFrame is called without the two
            // trailing arguments.
            KeyFrame normalKey = mPageNFrame.addKeyFrame(0, point, BaseKey.State.STATE_NEW);//这个既是创建viewtype，也是添加
            Canvas.SetLeft(normalKey, normalKey.mAnchor.X - normalKey.Width / 2);
            Canvas.SetTop(normalKey, normalKey.mAnchor.Y - normalKey.Height / 2);
            //添加
            this.mPageNFrame.root_panel.Children.Add(normalKey);
            await Task.Delay(100);
            normalKey.Focus();
        }

        //添加左键鼠标点击键
        private void btn_mouse_left_Click(object sender, RoutedEventArgs e)
        {
            LoggerUtils.Debug("btn_mouse_left_Click, pre check:" + mPageNFrame.leftButtonChecked);
            // The flag flips before any work is done, so one click checks the button and the next
            // unchecks it.
            mPageNFrame.leftButtonChecked = !mPageNFrame.leftButtonChecked;
            if (mPageNFrame.leftButtonChecked)
            {
                var res = this.mKeyMap.addKeyMapNode(KeyFrame.CODE_MOUSE_LEFT, 0.5, 0.5, false).res;
                LoggerUtils.Debug("addLeftButton added"+res);
                // Only a newly created node gets a view. For any other result, the flag stays set
                // but no frame is added.
                if (res == KeyMap.NodeOperationResult.SUCCESS_NEW)
                {
                    this.mPageNFrame.addLeftButton();
                }
            }
            else 
            {
                // Unchecking removes every frame with the left-button code through mPageNFrame;
                // mKeyMap is not called here.
                this.mPageNFrame.removeAllRepeatKeyFrame(KeyFrame.CODE_MOUSE_LEFT);
            }
        }

        private void btn_mouse_right_Click(object sender, RoutedEventArgs e)
        {
            LoggerUtils.Debug("btn_mouse_right_Click");
            mPageNFrame.rightButtonChecked = !mPageNFrame.rightButtonChecked;
            if (mPageNFrame.rightButtonChecked)
            {
                // Same pattern as the left button: a view is added only when the node is new.
                if (this.mKeyMap.addKeyMapNode(KeyFrame.CODE_MOUSE_RIGHT, 0.5, 0.5, false).res == KeyMap.NodeOperationResult.SUCCESS_NEW)
                {
                    this.mPageNFrame.addRightButton();
                }
            }
            else
            {
                this.mPageNFrame.removeAllRepeatKeyFrame(KeyFrame.CODE_MOUSE_RIGHT);
            }
        }

        private void btn_mouse_move_Click(object sender, RoutedEventArgs e)
        {
            mPageNFrame.mouseMoveChecked = !mPageNFrame.mouseMoveChecked;
            if (mPageNFrame.mouseMoveChecked)
            {
                var result = this.mKeyMap.addMouseMove();
                // A mouse-move frame at the default position is added only for a new node. Any
                // other result is just logged, and the flag stays set.
                if (result.res == KeyMap.NodeOperationResult.SUCCESS_NEW)
                {
                    this.mPageNFrame.addMouseMove(MouseMoveFrame.DEFAULT_POS, BaseKey.State.STATE_NEW);
                }
                else
                {
                    LoggerUtils.Debug("add mouse move failed, res = "+result.res);
                }
            }
            else
            {
                this.mPageNFrame.removeMouseMove();
            }
        }

        private void btn_wasd_Click(object sender, RoutedEventArgs e)
        {
            // Built up front because the clash branch below shows it as a choice.
            createAlertResultDialog();
            mPageNFrame.steerWheelChecked = !mPageNFrame.steerWheelChecked;
            if (mPageNFrame.steerWheelChecked)
            {
                // Any result other than SUCCESS_NEW is treated as a clash with keys already in
                // use, and the user is asked whether to replace them.
                if (this.mKeyMap.addSteerWheel().res == KeyMap.NodeOperationResult.SUCCESS_NEW)
                {
                    this.mPageNFrame.addSteerWheel(SteerWheel.DEFAULT_POS, 0.1f);
                }
                else
                {
                    LoggerUtils.Debug(ResourceCluture.GetString("keyboard_add_key_alardy_use"));
                    this.mAlertResultDialog.setAlertResultDialogType(AlertResultDialog.Type.TYPE_CHOOSE);
                    this.mAlertResultDialog.changeNoticeDescription(ResourceCluture.GetString("keyboard_add_key_alardy_use"));
                    bool? result = this.mAlertResultDialog.ShowDialog();
                    if (result == true)
                    {
                        // The user agreed to replace the keys that clash with the wheel. The key
                        // frames for W, A, S and D are removed before the wheel is added again.
                        this.mPageNFrame.removeAllRepeatKeyFrame((int)Keys.W);
                        this.mPageNFrame.removeAllRepeatKeyFrame((int)Keys.A);
                        this.mPageNFrame.removeAllRepeatKeyFrame((int)Keys.S);
                        this.mPageNFrame.removeAllRepeatKeyFrame((int)Keys.D);
                        // The result of this second call is not checked, and the wheel view is
                        // added either way.
                        this.mKeyMap.addSteerWheel();
                        this.mPageNFrame.addSteerWheel(SteerWheel.DEFAULT_POS, 0.1f);
                    }
                    else
                    {
                        // Declining clears the flag, so the next click tries to add the wheel
                        // again.
                        this.mPageNFrame.steerWheelChecked = false;
                    }
                }
            }
            else
            {
                this.mPageNFrame.removeSteerWheel();
            }
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held, hence the check. It lets the window be moved by
            // dragging any area that a child does not handle.
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }

        /// <summary>
        /// 测试进度条自定义长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void slider_key_alpha_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Maps the click position straight to a value, so the thumb jumps to the click instead
            // of stepping. For example, width 200 and a click at x 50 give 50/200*60+40 = 55.
            // Setting Value raises ValueChanged, so the new alpha is stored and applied at once.
            Point point = e.GetPosition(this.slider_key_alpha);
            double value = (point.X) / this.slider_key_alpha.ActualWidth * (this.slider_key_alpha.Maximum - this.slider_key_alpha.Minimum) + this.slider_key_alpha.Minimum;
            this.slider_key_alpha.Value = value;

            LoggerUtils.Debug("slider_key_alpha_PreviewMouseLeftButtonDown===================================="+value);
         }

        private void slider_mouse_sensitive_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same mapping for sensitivity: a click at the left end gives 40 and one at the right
            // end gives 100, and ValueChanged stores the result.
            Point point = e.GetPosition(this.slider_mouse_sensitive);
            double value = (point.X) / this.slider_mouse_sensitive.ActualWidth * (this.slider_mouse_sensitive.Maximum - this.slider_mouse_sensitive.Minimum) + this.slider_mouse_sensitive.Minimum;
            this.slider_mouse_sensitive.Value = value;

            LoggerUtils.Debug("slider_mouse_sensitive_PreviewMouseLeftButtonDown====================================" + value);
        }
    }
}
