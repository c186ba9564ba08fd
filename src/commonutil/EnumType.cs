namespace MultiScreen.velvilix.commonutil
{
    /// <summary>
    /// Holds both enums as nested types, so callers name them EnumType.ClickType and
    /// EnumType.SettingType.
    /// </summary>
    public class EnumType
    {

        /// <summary>
        /// 当前界面点击事件
        /// </summary>
        public enum ClickType
        {
            /// <summary>
            /// Zero means no view was clicked, which is also the default value of an unassigned
            /// ClickType field.
            /// </summary>
            CLICK_VIEW_NONE = 0, //未触发点击事件
            CLICK_VIEW_HIGH_FPS = 1, //点击了镜像帧率界面
            CLICK_VIEW_VIDEO_SETTING = 2, //点击了视频设置界面
            CLICK_VIEW_AUDIO_SETTING = 3, //点击了音频设置界面
            CLICK_VIEW_AUDIO_EFFECT_SETTING = 4, //点击了变声设置界面
            CLICK_VIEW_SINGLE_WINDOW = 5, //点击了同时显示双窗口
            CLICK_VIEW_UPDATE_VERSION = 6, //点击了检查更新
            CLICK_VIEW_UPDATE_DOWNLOADING = 7, //点击了下载
            CLICK_VIEW_UPDATE_INSTALL = 8, //更新安装
            CLICK_VIEW_CHANGENAME = 9, //显示修改名字弹框
        }
        /// <summary>
        /// 设置界面开关类型
        /// </summary>
        public enum SettingType
        {
            /// <summary>
            /// Every member has an explicit consecutive value from 0 to 23; add new switches from
            /// 24 onward so existing numbers keep their meaning.
            /// </summary>
            TYPE_AUDIO = 0, //音频开关
            TYPE_AUDIO_IN_PC_MIRROR = 1, //镜像模式之下的音频开关状态
            TYPE_AUDIO_IN_PC_EXPAND = 2,  //扩展屏模式之下的音频开关状态
            TYPE_VIDEO = 3, //视频开关
            TYPE_FPS = 4, //设置帧率
            TYPE_FRAME_RATE = 5, //码率
            TYPE_VIEW_SCALE = 6, //原始比例
            TYPE_HUNT_MODE = 7, //游戏模式
            TYPE_SINGLE_MODE = 8, //双/单窗口
            TYPE_AUDIO_EFFECT = 9, //游戏音效
            TYPE_PRIVACY_TYPE = 10, //空白模式
            TYPE_ANCHOR_MODE = 11, //锚点模式
            TYPE_AUTO_CONNECTED = 12, //自动连接
            TYPE_VIDEO_RECORD = 13, //视频录制
            TYPE_HEIGH_FPS = 14, //高帧率
            TYPE_KEYBOARD_ALPHA = 15, //键盘透明度
            TYPE_MOUSE_SENS = 16, //鼠标灵敏度
            TYPE_GAME_SETTING = 17, //游戏设置
            TYPE_AUTO_START = 18, //开机自启动
            TYPY_AUDIO_SEPARATION = 19, //音频分离
            TYPY_VOICE_SWITCHING = 20, //人声切换
            /// <summary>
            /// These two pair with the mirror and expand audio entries at 1 and 2, keeping a
            /// separate state for each screen mode.
            /// </summary>
            TYPY_VOICE_SWITCHING_IN_PC_MIRROR = 21, //人声切换
            TYPY_VOICE_SWITCHING_IN_PC_EXPAND = 22, //人声切换
            TYPE_THEME_CHANGE = 23, //主题切换
        }
    }
}
