/*
 * Fills the attached UIPopupList with Localization's known languages, selects the current one, and
 * sets Localization.language whenever the popup's choice changes.
 */
using UnityEngine;

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
    private UIPopupList mList;

    private void Start()
    {
        this.mList = GetComponent<UIPopupList>();
        // When knownLanguages is null the popup keeps its existing items, but OnChange is still
        // registered.
        if (Localization.knownLanguages != null)
        {
            this.mList.items.Clear();
            foreach (string language in Localization.knownLanguages)
            {
                this.mList.items.Add(language);
            }
            this.mList.value = Localization.language;
        }
        EventDelegate.Add(this.mList.onChange, this.OnChange);
    }

    private void OnChange()
    {
        Localization.language = UIPopupList.current.value;
    }
}
