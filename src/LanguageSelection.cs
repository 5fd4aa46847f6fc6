using UnityEngine;

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
    private UIPopupList mList;

    private void Start()
    {
        this.mList = base.GetComponent<UIPopupList>();
        if (Localization.knownLanguages != null)
        {
            this.mList.items.Clear();
            int i = 0;
            int count = Localization.knownLanguages.Length;
            while (i < count)
            {
                this.mList.items.Add(Localization.knownLanguages[i]);
                i++;
            }
            this.mList.value = Localization.language;
        }
        EventDelegate.Add(this.mList.onChange, new EventDelegate.Callback(this.OnChange));
    }

    private void OnChange()
    {
        Localization.language = UIPopupList.current.value;
    }
}
