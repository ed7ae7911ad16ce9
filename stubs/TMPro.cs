// Stand-in for TextMeshPro (namespace TMPro): a UI text with its visible-character limit. Nothing
// is drawn; ForceMeshUpdate counts the characters of the text without its rich-text tags.
using System.Text.RegularExpressions;
using UnityEngine;

namespace TMPro
{
    public class TMP_TextInfo
    {
        public int characterCount;
    }

    public class TextMeshProUGUI : Behaviour
    {
        public string text = string.Empty;
        public int maxVisibleCharacters = 99999;
        public TMP_TextInfo textInfo { get; } = new TMP_TextInfo();

        public void ForceMeshUpdate()
        {
            textInfo.characterCount = Regex.Replace(text ?? string.Empty, "<[^>]*>", string.Empty).Length;
        }
    }
}
