// Stand-in for the Unity engine's camera and art (Camera, Sprite, SpriteRenderer, GUISkin,
// Texture2D, WaitForEndOfFrame): nothing is drawn; a sprite is a blank placeholder with a name and
// a screenshot is a black PNG of the screen's size.
using System.IO;
using StbImageWriteSharp;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float aspect = (float)Screen.width / Screen.height;
        internal float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                // Ignores tags: gives the first enabled camera on an active object, where Unity
                // needs the MainCamera tag.
                foreach (GameObject o in Host.objects)
                {
                    Camera c = o.GetComponent<Camera>();
                    if (c != null && c.enabled && o.activeInHierarchy)
                        return c;
                }
                return null;
            }
        }

        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }

        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - 0.5f) * 2 * orthographicSize * aspect, c.y + (p.y - 0.5f) * 2 * orthographicSize, c.z + p.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            return ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, p.z));
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class GUISkin : Object { }

    public class WaitForEndOfFrame { }

    public enum TextureFormat { RGB24 }

    public class Texture2D : Object
    {
        int width, height;
        byte[] pixels;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 3];
        }

        /// <summary>
        /// Empty, unlike Unity, which copies screen pixels in, so encoded PNGs stay black.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            MemoryStream stream = new MemoryStream();
            new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, stream);
            return stream.ToArray();
        }
    }
}
