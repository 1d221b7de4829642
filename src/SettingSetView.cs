/// <summary>
/// Shows stored game preferences as toggle groups and writes the user's choices back: sound and
/// control options go to PlayerPrefsManager, and picture quality goes to QualityManager. Init wires
/// every toggle's onChange once, and each OnShow calls RecoverSetting to reset the toggles from the
/// stored values. Every handler ignores the toggle that is being unchecked and dispatches on the
/// GameObject name of the checked one, so those names must match the hierarchy.
/// </summary>
public class SettingSetView : IGroup
{
    UILabel m_LocalVersion;
    UIToggle m_OpenMusic;
    UIToggle m_CloseMusic;
    UIToggle m_OpenSound;
    UIToggle m_closeSound;
    UIToggle m_ButtonRight;
    UIToggle m_ButtonLeft;
    UIToggle m_AutoPlay;
    UIToggle m_UnAutoPlay;
    UIToggle m_PictureWell;
    UIToggle m_PictureMiddle;
    UIToggle m_PictureBad;
    UIToggle m_UIToggleCompass;
    UIToggle m_UIToggleFinger;
    UIToggle m_UIToggleSpot;


    protected override void Init(IControlContiner ownerContainer)
    {
        m_LocalVersion = GetChild<UILabel>("Toggle/Version");

        // The three operate toggles share one handler that tells them apart by object name.
        m_UIToggleFinger = GetChild<UIToggle>("Toggle/TabGrid/operateGroup/finger");
        EventDelegate.Add(m_UIToggleFinger.onChange, OnClickOperate);
        m_UIToggleCompass = GetChild<UIToggle>("Toggle/TabGrid/operateGroup/compass");
        EventDelegate.Add(m_UIToggleCompass.onChange, OnClickOperate);
        m_UIToggleSpot = GetChild<UIToggle>("Toggle/TabGrid/operateGroup/spot");
        EventDelegate.Add(m_UIToggleSpot.onChange, OnClickOperate);

        //setting
        m_OpenMusic = GetChild<UIToggle>("Toggle/TabGrid/settingGroup/grid/selectMusic/cut");
        // Music uses the cut/shut pair and sound uses the kai/guan pair; each pair shares one
        // handler.
        EventDelegate.Add(m_OpenMusic.onChange, OnClickMusic);
        m_OpenSound = GetChild<UIToggle>("Toggle/TabGrid/settingGroup/grid/selectSound/kai");
        EventDelegate.Add(m_OpenSound.onChange, OnCLickSound);
        
        m_CloseMusic = GetChild<UIToggle>("Toggle/TabGrid/settingGroup/grid/selectMusic/shut");
        EventDelegate.Add(m_CloseMusic.onChange, OnClickMusic);
        m_closeSound = GetChild<UIToggle>("Toggle/TabGrid/settingGroup/grid/selectSound/guan");
        EventDelegate.Add(m_closeSound.onChange, OnCLickSound);

        m_ButtonLeft = GetChild<UIToggle>("Toggle/TabGrid/settingGroup/grid/selectButton/left");
        EventDelegate.Add(m_ButtonLeft.onChange, OnClickButtonPosition);
        m_ButtonRight = GetChild<UIToggle>("Toggle/TabGrid/settingGroup/grid/selectButton/right");
        EventDelegate.Add(m_ButtonRight.onChange, OnClickButtonPosition);

        m_AutoPlay = GetChild<UIToggle>("Toggle/TabGrid/settingGroup/grid/selectVoice/auto");
        EventDelegate.Add(m_AutoPlay.onChange, OnClickVoice);
        m_UnAutoPlay = GetChild<UIToggle>("Toggle/TabGrid/settingGroup/grid/selectVoice/manual");
        EventDelegate.Add(m_UnAutoPlay.onChange, OnClickVoice);

        m_PictureWell = GetChild<UIToggle>("Toggle/TabGrid/settingGroup/grid/selectPicture/acme");
        EventDelegate.Add(m_PictureWell.onChange, OnClickPicture);
        m_PictureMiddle = GetChild<UIToggle>("Toggle/TabGrid/settingGroup/grid/selectPicture/middle");
        EventDelegate.Add(m_PictureMiddle.onChange, OnClickPicture);
        m_PictureBad = GetChild<UIToggle>("Toggle/TabGrid/settingGroup/grid/selectPicture/common");
        EventDelegate.Add(m_PictureBad.onChange, OnClickPicture);
    }





    protected override void OnShow()
    {
        // Reloads from storage on every show, so the toggles never keep choices from an earlier
        // visit.
        RecoverSetting();
    }

    public void RecoverSetting()
    {
        m_LocalVersion.text = UIHelper.GetLanguageText("LocalVersion") + CommonDefine.LocalVersion;

        //声音
        m_OpenMusic.value = PlayerPrefsManager.Instance.GetMusic() == 1 ? true : false;
        // Music counts as on only for stored value 1. Any other value checks the off toggle, so
        // exactly one of the pair is checked.
        m_CloseMusic.value = PlayerPrefsManager.Instance.GetMusic() != 1 ? true : false;

        //音效
        m_OpenSound.value = PlayerPrefsManager.Instance.GetSound() == 1 ? true : false;
        m_closeSound.value = PlayerPrefsManager.Instance.GetSound() == 1 ? false : true;

        //画质
        m_PictureWell.value = QualityManager.Instance.QualityLevel == QUALITY_LEVEL.Perfect ? true : false;
        m_PictureMiddle.value = QualityManager.Instance.QualityLevel == QUALITY_LEVEL.Middle ? true : false;
        // The common toggle is checked when the level's integer value is 0. A level matching none
        // of the three leaves all of them unchecked.
        m_PictureBad.value = (int)QualityManager.Instance.QualityLevel == 0 ? true : false;

        //操作
        m_UIToggleFinger.value = PlayerPrefsManager.Instance.GetOperate() == 1 ? true : false;
        // Operate codes are 1 finger, 2 compass and 3 spot. Any other stored value leaves all
        // three unchecked.
        m_UIToggleCompass.value = PlayerPrefsManager.Instance.GetOperate() == 2 ? true : false;
        m_UIToggleSpot.value = PlayerPrefsManager.Instance.GetOperate() == 3 ? true : false;

        //动作键位置
        m_ButtonLeft.value = PlayerPrefsManager.Instance.GetButtonPosition() == 2 ? true : false;
        // Position 2 means left; every other value, including the 1 that the right toggle writes,
        // checks right.
        m_ButtonRight.value = PlayerPrefsManager.Instance.GetButtonPosition() == 2 ? false : true;
    }

    //操作
    void OnClickOperate()
    {
        // Returning on the unchecked toggle means each switch in the group is handled once, by the
        // newly checked one.
        if (!UIToggle.current.value)
        {
            return;
        }

        string name = UIToggle.current.name;

        if (name == "compass")
        {
            PlayerPrefsManager.Instance.SetOperate(2);
        }
        else if (name == "finger")
        {
            PlayerPrefsManager.Instance.SetOperate(1);
        }
        else if (name == "spot")
        {
            PlayerPrefsManager.Instance.SetOperate(3);
        }
    }

    //声音播放
    void OnClickMusic()
    {
        if (!UIToggle.current.value)
        {
            return;
        }

        string name = UIToggle.current.name;

        if (name == "cut")//声音开关
        {
            // Writes and plays only when music is not already stored as on, so rechecking on does
            // not restart music_01.
            if(1 != PlayerPrefsManager.Instance.GetMusic())
            {
                PlayerPrefsManager.Instance.SetMusic(1);
                AudioManager.Instance.PlayMusic("music_01");
            }
        }
        else if (name == "shut")//声音开关
        {
            // Turning music off always writes 0 and stops playback, with no check of the stored
            // value.
            PlayerPrefsManager.Instance.SetMusic(0);

            AudioManager.Instance.StopMusic();
        }
    }

    //音效播放
    void OnCLickSound()
    {
        if (!UIToggle.current.value)
        {
            return;
        }

        string name = UIToggle.current.name;
        if (name == "kai")//音效开关
        {
            // Sound writes only the preference; nothing here starts or stops audio.
            PlayerPrefsManager.Instance.SetSound(1);
        }
        else if (name == "guan")
        {
            PlayerPrefsManager.Instance.SetSound(0);
        }
    }

    //动作键位置
    void OnClickButtonPosition()
    {
        if (!UIToggle.current.value)
        {
            return;
        }

        string name = UIToggle.current.name;
        if (name == "left")
        {
            // Left is stored as 2 and right as 1, matching the test in RecoverSetting.
            PlayerPrefsManager.Instance.SetButtonPosition(2);
        }
        else if (name == "right")
        {
            PlayerPrefsManager.Instance.SetButtonPosition(1);
        }
    }

    //语音设置
    void OnClickVoice()
    {
        if (!UIToggle.current.value)
        {
            return;
        }

        string name = UIToggle.current.name;
        if (name == "auto")
        {
        }
        else if (name == "manual")
        {
        }
    }

    //修改画质设置
    void OnClickPicture()
    {
        if (!UIToggle.current.value)
        {
            return;
        }

        string name = UIToggle.current.name;
        // common writes QUALITY_LEVEL.Medium, acme writes Perfect and middle writes Middle, all
        // through QualityManager's QualityLevel setter.
        if (name == "common")
        {
            QualityManager.Instance.QualityLevel = QUALITY_LEVEL.Medium;
        }
        else if (name == "acme")
        {
            QualityManager.Instance.QualityLevel = QUALITY_LEVEL.Perfect;
        }
        else if (name == "middle")
        {
            QualityManager.Instance.QualityLevel = QUALITY_LEVEL.Middle;
        }
    }
}
