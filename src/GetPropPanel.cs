/*
 * Carries a set of rewards into a pop-up page that shows them and gives control back on OK. A
 * caller builds a GetPropContextInfo and passes it as the page's data. SetStateData then fills the
 * title and one numbered item for each reward. OnOk tells the listener, or hides the page when
 * there is no listener, and then runs the callback.
 */
using System.Collections.Generic;
using UnityEngine;

public class GetPropContextInfo
{
    public Dictionary<int, int> rewards;
    public string iconPath;
    public string title;
    public IOnGetRewardFinish listener;
    public System.Action callback;

    public GetPropContextInfo(Dictionary<int, int> rewards, string iconPath, string title, IOnGetRewardFinish listener, System.Action callback)
    {
        this.rewards = rewards;
        this.iconPath = iconPath;
        this.title = title;
        this.listener = listener;
        this.callback = callback;
    }
}

/// <summary>
/// Shows the rewards just got; OK hands over to the listener, or hides it when there is none.
/// </summary>
public class GetPropPanel : UIBoxBase
{
    private GetPropContextInfo mInfo;

    protected override void OnCreate()
    {
        base.OnCreate();
        GetElement<UIButton>("Content/OkBtn").OnBindEventClick(OnOk);
    }

    public override void SetStateData(object data, UIBoxBase box = null)
    {
        mInfo = data as GetPropContextInfo;
        GetElement<UIImage>("Content/Title").SetSprit(ObjectLoader.GetSpriteBySpriteHolder(mInfo.iconPath + mInfo.title));
        // Items are numbered from 1 in the order the dictionary gives its entries. For example,
        // rewards {5:3, 7:1} put icon iconPath+5 with count 3 in Item1, and icon iconPath+7 with
        // count 1 in Item2.
        int n = 1;
        foreach (KeyValuePair<int, int> reward in mInfo.rewards)
        {
            GetElement<UIImage>("Content/Item" + n).SetSprit(ObjectLoader.GetSpriteBySpriteHolder(mInfo.iconPath + reward.Key));
            GetElement<UIText>("Content/Item" + n + "/Num").SetText(reward.Value.ToString());
            n++;
        }
    }

    void OnOk(GameObject go)
    {
        if (mInfo.listener != null)
            mInfo.listener.onFinish();
        else
            Hide();
        if (mInfo.callback != null)
            mInfo.callback();
    }
}
