/*
 * Shows a tabbed list of activities: each activity from the player's activity manager gets a
 * cloned toggle, and selecting a toggle fills one shared picture and scrollable description. On
 * show, the toggles are refreshed and the first is selected, and its change event calls back into
 * SelectActivity. The picture either loads an over-the-air texture asynchronously or is cleared.
 * Clicking it opens the store or share view depending on the selected activity's jump type. Toggle
 * objects are renamed by activity order so the grid's custom sort orders them numerically.
 */
using UnityEngine;
using System.Collections.Generic;
public class ActivityView : IView
{
    private UISprite m_SpBg;

    private UIButton m_BtnKnow;

    private UIScrollView m_ToggleScroll;

    private UIGrid m_Grid;

    private GameObject m_ToggleTemplate;

    private List<ToggleTemplate> m_ToggleList;

    public UITexture m_Texture;

    private UIButton m_TextureButton;

    private UIScrollView m_Scroll;

    public UILabel m_Lbl;

    /// <summary>
    /// Jump type of the last selected activity: 1 opens the store, 2 the share view, and any other
    /// value makes a picture click do nothing.
    /// </summary>
    private int m_JumpType;
    protected override void Init()
    {
        m_Layer = UILayer.Layer1;
        m_StackMode = StackMode.OverMain;

        m_SpBg = GetChild<UISprite>("Bg");
        UIEventListener.Get(m_SpBg.gameObject).onClick = OnBgClick;

        m_BtnKnow = GetChild<UIButton>("Btn_Know");
        EventDelegate.Add(m_BtnKnow.onClick, OnBtnKnowEvent);

        m_ToggleScroll = GetChild<UIScrollView>("Toggle");
        m_Grid = GetChild<UIGrid>("Toggle/Grid");
        m_ToggleTemplate = GetChild("Toggle/Grid/ToggleTemplate");

        m_Texture = GetChild<UITexture>("Panel/Bg/Texture");
        m_TextureButton = m_Texture.GetComponent<UIButton>();
        EventDelegate.Add(m_TextureButton.onClick, OnTexturBtnClick);

        m_Scroll = GetChild<UIScrollView>("Panel/Scroll View");
        m_Lbl = GetChild<UILabel>("Panel/Scroll View/Label");

        // Grid children are ordered by Sort, which needs each toggle's object name to be numeric
        // as SetToggle makes it.
        m_Grid.onCustomSort = Sort;

        m_ToggleList = new List<ToggleTemplate>();
    }

    protected override void OnShow()
    {
        UpdateToggle();
        if (m_ToggleList.Count > 0)
        {
            // Checking the first toggle fires its onChange, which goes through OnSelect to
            // SelectActivity, so the panel is filled without a user click.
            m_ToggleList[0].Select();
        }
    }

    void OnTexturBtnClick()
    {
        if (m_JumpType == 1)
        {
            GUIManager.Instance.ShowView<StoreView>();
        }
        else if (m_JumpType == 2)
        {
            GUIManager.Instance.ShowView<ShareView>();
        }
    }

    public override EscapeState OnEscape()
    {
        Hide();
        return EscapeState.Hide;
    }

    private void OnBtnKnowEvent()
    {
        AudioManager.Instance.Play2DSound("click");
        Hide();
    }

    private void OnBgClick(GameObject obj)
    {
    }

    private void UpdateToggle()
    {
        List<Activity> list = GamePlayer.Instance.GetActivityManager().ActivityList;
        for (int i = 0; i < list.Count; i++)
        {
            // Toggles are reused across shows, and a new clone is made only while there are fewer
            // toggles than activities. For example, with 5 toggles and 3 activities, toggles 0-2
            // are refilled and toggles 3-4 are hidden by the loop below.
            if (m_ToggleList.Count < list.Count)
            {
                ToggleTemplate template = CloneGroup<ToggleTemplate>(this, m_ToggleTemplate);
                m_ToggleList.Add(template);
            }
            m_ToggleList[i].SetToggle(list[i]);
        }

        for (int i = list.Count; i < m_ToggleList.Count; i++)
        {
            m_ToggleList[i].Hide();
        }
        // Repositioning after the names change makes the grid re-sort by activity order.
        m_Grid.Reposition();
        m_ToggleScroll.ResetPosition();
    }

    public void SelectActivity(ToggleTemplate template, Activity activity)
    {
        m_Texture.gameObject.SetActive(true);
        m_Lbl.enabled = true ;
        m_JumpType = activity.JumpType;
        m_Lbl.text = activity.DescribeText;
        m_Scroll.ResetPosition();
        if (!string.IsNullOrEmpty(activity.DescribeUrl))
        {
            // The activity is passed as the extra callback argument so LoadTextureFinish can work
            // out the asset id from its URL.
            OTADownloadManager.Instance.LoadOTATexture(activity.DescribeUrl, LoadTextureFinish, activity);
        }
        else
        {
            // Without a URL the previous activity's picture and material are cleared rather than
            // left showing.
            m_Texture.mainTexture = null;
            m_Texture.material = null;
        }
    }

    void LoadTextureFinish(object[] ars)
    {
        if (ars != null && ars.Length > 0)
        {
            // The asset id is taken from the file name in the activity's DescribeUrl, so it must
            // match how the download stored it.
            string id = CommonHelper.GetFileNameWithoutSuffix((ars[0] as Activity).DescribeUrl);
            m_Texture.mainTexture = ResourcesManager.Instance.LoadAssetOTA<Texture2D>(id);
        }
    }

    int Sort(Transform a, Transform b)
    {
        // Names are zero-padded orders, so 00003 and 00012 parse to 3 and 12 and 3 sorts first; a
        // child with a non-numeric name would make int.Parse throw.
        return int.Parse(a.name).CompareTo(int.Parse(b.name));
    }

    public class ToggleTemplate : IGroup
    {
        private ActivityView m_Parent;

        private UIToggle m_Toggle;
        
        private GameObject m_Sign;

        private UILabel m_Label;

        private UILabel m_Label2;

        private Activity m_Activity;
        protected override void Init(IControlContiner ownerContainer)
        {
            m_Parent = ownerContainer as ActivityView;

            m_Toggle = m_UIGameObj.GetComponent<UIToggle>();

            EventDelegate.Add(m_Toggle.onChange, OnSelect);

            m_Sign = UIHelper.GetChild(m_UIGameObj, "New");

            m_Label = UIHelper.GetChild<UILabel>(m_UIGameObj, "Label");
            m_Label2 = UIHelper.GetChild<UILabel>(m_UIGameObj, "Label2");
        }

        private void OnSelect()
        {
            // onChange also fires when a toggle is switched off, and only the newly checked toggle
            // updates the panel.
            if (UIToggle.current.value)
            {
                m_Parent.SelectActivity(this, m_Activity);
            }
        }

        public void SetToggle(Activity activity)
        {
            m_Activity = activity;
            Show();
            // The five-digit padded order becomes the object name that Sort parses, e.g. order 7
            // gives 00007.
            m_UIGameObj.name = activity.Order.ToString("00000");
            m_Label.text = activity.TabsText;
            m_Label2.text = activity.TabsText;
            if (activity.Hot)
            {
                m_Sign.SetActive(true);
            }
            else
            {
                m_Sign.SetActive(false);
            }
        }

        public void Select()
        {
            m_Toggle.value = true;
        }
    }
}
