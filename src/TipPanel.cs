using UnityEngine;

public class TipData
{
    public EnumDataDef.TipType type;
    public string info;
    public System.Action callback;

    public TipData(EnumDataDef.TipType type, string info, System.Action callback)
    {
        this.type = type;
        this.info = info;
        this.callback = callback;
    }
}

/// <summary>
/// A tip with a title by its type and a line of text; OK hides it, then calls the callback.
/// </summary>
public class TipPanel : UIBoxBase
{
    private TipData mData;

    protected override void OnCreate()
    {
        base.OnCreate();
        GetElement<UIButton>("Content/OkBtn").OnBindEventClick(OnOk);
    }

    public override void SetStateData(object data, UIBoxBase box = null)
    {
        mData = data as TipData;
        GetElement<UIImage>("Content/Title").SetSprit(ObjectLoader.GetSpriteBySpriteHolder("Image/TipPanel/" + mData.type));
        GetElement<UIText>("Content/Info").SetText(mData.info);
    }

    void OnOk(GameObject go)
    {
        Hide();
        if (mData.callback != null)
            mData.callback();
    }
}
