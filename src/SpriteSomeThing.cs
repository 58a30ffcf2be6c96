/*
 * Keeps one lazily created shared instance that caches sprites for the task panel. Init fills each
 * public field with the sprite that ObjectLoader.GetSpriteBySpriteHolder returns for a path under
 * Image/TaskPanel. Until Init runs, every field stays null, so callers must call Init on Instance
 * before reading any sprite.
 */
using UnityEngine;

public class SpriteSomeThing
{
    /// <summary>
    /// Backing field for Instance. It stays null until the first read of Instance.
    /// </summary>
    private static SpriteSomeThing mInstance;

    /// <summary>
    /// Each AchieveImg field is filled from the Image/TaskPanel path ending in the same number as
    /// its name. Its place in this list does not follow numeric order.
    /// </summary>
    public Sprite AchieveImg52001;
    public Sprite AchieveImg52003;
    public Sprite AchieveImg52005;
    public Sprite AchieveImg52006;
    public Sprite AchieveImg52107;
    public Sprite AchieveImg52243;
    public Sprite AchieveImg52261;
    public Sprite AchieveImg52269;
    public Sprite AchieveImg52277;
    public Sprite AchieveImg52109;
    public Sprite AchieveImg52112;
    public Sprite AchieveImg52305;
    public Sprite AchieveImg52113;
    public Sprite AchieveImg52115;
    public Sprite AchieveImg52117;
    public Sprite AchieveImg52119;
    public Sprite AchieveImg52121;
    public Sprite AchieveImg52373;
    /// <summary>
    /// Filled from the Image/TaskPanel path whose last segment is the number in the field's name.
    /// </summary>
    public Sprite ObtainImg10041;
    public Sprite ObtainImg10042;
    /// <summary>
    /// The three button sprites load from paths named like the field without the Img suffix. For
    /// example, BtnCanGetImg loads Image/TaskPanel/BtnCanGet.
    /// </summary>
    public Sprite BtnGoFinishImg;
    public Sprite BtnCanGetImg;
    public Sprite BtnHadGetImg;

    public static SpriteSomeThing Instance
    {
        get
        {
            if (mInstance == null)
            {
                // Only constructs the object. No sprite is loaded here, which is why Init is a
                // separate required step.
                mInstance = new SpriteSomeThing();
            }
            return mInstance;
        }
    }

	/// <summary>
	/// Each call overwrites all 23 fields with whatever the loader returns. Calling it again
	/// reloads every sprite, and the result is stored without any check.
	/// </summary>
	public void Init()
	{
        AchieveImg52001 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52001");
        AchieveImg52003 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52003");
        AchieveImg52005 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52005");
        AchieveImg52006 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52006");
        AchieveImg52107 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52107");
        AchieveImg52243 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52243");
        AchieveImg52261 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52261");
        AchieveImg52269 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52269");
        AchieveImg52277 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52277");
        AchieveImg52109 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52109");
        AchieveImg52112 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52112");
        AchieveImg52305 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52305");
        AchieveImg52113 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52113");
        AchieveImg52115 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52115");
        AchieveImg52117 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52117");
        AchieveImg52119 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52119");
        AchieveImg52121 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52121");
        AchieveImg52373 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/52373");
        ObtainImg10041 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/10041");
        ObtainImg10042 = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/10042");
        BtnGoFinishImg = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/BtnGoFinish");
        BtnCanGetImg = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/BtnCanGet");
        BtnHadGetImg = ObjectLoader.GetSpriteBySpriteHolder("Image/TaskPanel/BtnHadGet");
	}
}
