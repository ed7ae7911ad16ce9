/*
 * Types quest text into one of the TextMeshPro labels in gorevTextPro one character at a time, and
 * swaps the sprite of a completion icon found by scene path. Each GorevNYazdir method stores its
 * label in m_textMeshPro and then starts the GorevYazdir coroutine through gorevYazdir, which
 * reads that field once when it starts.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace TMPro.Examples
{
    public class TeleType : MonoBehaviour
    {
        /// <summary>
        /// Gorev1Yazdir, Gorev2Yazdir and Gorev3Yazdir read indices 0, 1 and 2, so all three need
        /// at least three entries.
        /// </summary>
        public TextMeshProUGUI[] gorevTextPro;

        private TextMeshProUGUI m_textMeshPro;


        void Awake()
        {
            if (GetComponentInParent(typeof(Canvas)) == null)
            {

            }
        }

        /// <summary>
        /// Keeps its own line and flag, so a line printed meanwhile does not stop or take over this one.
        /// </summary>
        IEnumerator GorevYazdir(string Gorev)
        {
            // StartCoroutine runs this body up to its first yield during the call, so the copy is
            // taken before the caller can change the field.
            TextMeshProUGUI m_textMeshPro = this.m_textMeshPro;
            bool yeniGorevYazdirildiMi = false;
            m_textMeshPro.text = Gorev;
            m_textMeshPro.ForceMeshUpdate();
            int totalVisibleCharacters = m_textMeshPro.textInfo.characterCount; // Get # of Visible Characters
            int counter = 0;
            int visibleCount = 0;

            while (yeniGorevYazdirildiMi == false)
            {
                // The loop ends once visibleCount reaches the total, so counter never passes it
                // and the modulo never wraps; with three characters it shows 0, 1, 2, 3, 0.02
                // seconds apart. An empty text has a total of zero, so it waits one second and
                // ends.
                visibleCount = counter % (totalVisibleCharacters + 1);
                m_textMeshPro.maxVisibleCharacters = visibleCount; // How many characters should TextMeshPro display?

                // Once the last character has been revealed, wait 1.0 second and stop.
                if (visibleCount >= totalVisibleCharacters)
                {
                    yield return new WaitForSeconds(1.0f);
                    yeniGorevYazdirildiMi = true;

                }

                counter += 1;

                yield return new WaitForSeconds(0.02f);
            }
            
        }


        void gorevYazdir(string gorev)
        {
            StartCoroutine(GorevYazdir(gorev));
            StartCoroutine(GorevYazdir(gorev));
        }

        public void Gorev1Yazdir(string gorev)
        {
                m_textMeshPro = gorevTextPro[0];
                gorevYazdir(gorev);
            
            
        }

        public void Gorev2Yazdir(string gorev)
        {
            m_textMeshPro = gorevTextPro[1];
            gorevYazdir(gorev);
        }

        public void Gorev3Yazdir(string gorev)
        {
            m_textMeshPro = gorevTextPro[2];
            gorevYazdir(gorev);
        }

        public void gorev1IconDegis(Image okImage)
        {
            
        }

        public void gorev2IconDegis(Image okImage)
        {
            
        }

        public void gorev3IconDegis(Image okImage)
        {
            
        }

        public void gorev1OkDegistir(Image okImage)
        {
            // GameObject.Find returns null when no active object has this path, and the next line
            // then throws; the other OkDegistir methods work the same way with their own path.
            GameObject gorev = GameObject.Find("PanelGorevler/gorev1/tamamlandiIcon");
            gorev.GetComponent<Image>().sprite = okImage.sprite;
        }

        public void gorev2OkDegistir(Image okImage)
        {
            GameObject gorev = GameObject.Find("PanelGorevler/gorev2/tamamlandiIcon");
            gorev.GetComponent<Image>().sprite = okImage.sprite;
        }

        public void gorev3OkDegistir(Image okImage)
        {
            GameObject gorev = GameObject.Find("PanelGorevler/gorev3/tamamlandiIcon");
            gorev.GetComponent<Image>().sprite = okImage.sprite;
        }
    }
}
