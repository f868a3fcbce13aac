using System.Collections.Generic;

/// <summary>
/// One tutorial step. startStoryIds and endStoryIds are read from columns holding StoryItem
/// symbols joined by '|': the stories shown before the step and after it.
/// </summary>
public class GuideData : GameData
{
    public int guideId { get; set; }
    public int nextGuideId { get; set; }
    public int saveGuideId { get; set; }
    public int skipHomeGuideId { get; set; }
    public int viewId { get; set; }
    public int guideType { get; set; }
    public int guidePrefabId { get; set; }
    public string guideObjectName { get; set; }
    public int needlevel { get; set; }
    public List<int> startStoryIds { get; set; }
    public List<int> endStoryIds { get; set; }

    /// <summary>
    /// The stories shown before this step.
    /// </summary>
    public List<StoryItem> getStoryItems()
    {
        return getStoryItems(startStoryIds);
    }

    /// <summary>
    /// Maps each id to its story item in order; ids without an item are skipped.
    /// </summary>
    public List<StoryItem> getStoryItems(List<int> storyIds)
    {
        List<StoryItem> result = new List<StoryItem>();
        for (int i = 0; i < storyIds.Count; i++)
        {
            StoryItem item = SQLiteDataManager.GetInstance().getStoryItem(storyIds[i]);
            if (item != null)
            {
                result.Add(item);
            }
        }
        return result;
    }

    public override GameData GetDataType()
    {
        return new GuideData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        guideId = GetInteger(qr, "guideId");
        nextGuideId = GetInteger(qr, "nextGuideId");
        saveGuideId = GetInteger(qr, "saveGuideId");
        skipHomeGuideId = GetInteger(qr, "skipHomeGuideId");
        viewId = GetInteger(qr, "viewId");
        guideType = GetInteger(qr, "guideType");
        guidePrefabId = GetInteger(qr, "guidePrefabId");
        guideObjectName = GetString(qr, "guideObjectName");
        needlevel = GetInteger(qr, "needlevel");
        startStoryIds = new List<int>(GetInts(qr, "startStoryIds"));
        endStoryIds = new List<int>(GetInts(qr, "endStoryIds"));
    }
}
