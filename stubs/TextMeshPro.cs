// Stand-in for TextMesh Pro, not the package: a text that keeps what it is given.
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : MonoBehaviour
    {
        public string text;
    }
}
