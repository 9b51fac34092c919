// Stand-in for the Unity engine: only the members that src/ and the host call. Widgets print
// themselves as one line on a Repaint event; a Button returns true on a MouseUp inside its rect.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Only null counts as false here; Unity's operator also gives false for an object that has
        /// been destroyed.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return (object)o != null;
        }
    }

    public class MonoBehaviour : Object
    {
        public static void print(object message)
        {
            Console.WriteLine( message );
        }

        // Calls the script's own Awake, Start or OnGUI, as the engine does.
        public void SendMessage(string methodName)
        {
            // A missing method makes GetMethod return null, so Invoke throws here. Unity instead
            // logs an error, and calls the method on every script on the GameObject.
            GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic ).Invoke( this, null );
        }
    }

    public class TextAsset : Object
    {
        public string text { get; set; }
    }

    public class Texture : Object
    {
    }

    public static class Resources
    {
        // Reads Resources/<path>.txt beside the program, else null.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine( AppContext.BaseDirectory, "Resources", path + ".txt" );
            // The type argument is ignored and any file found comes back as a TextAsset, whereas
            // Unity loads only an asset of the requested type.
            return File.Exists( file ) ? new TextAsset { name = path, text = File.ReadAllText( file ) } : null;
        }
    }

    // A 1080x1920 portrait phone.
    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed here, whereas Unity reports the real display's size.
        /// </summary>
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public Vector2 center { get { return new Vector2( x + width / 2, y + height / 2 ); } }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + width + ", " + height + ")";
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black { get { return new Color( 0, 0, 0, 1 ); } }
        public static Color red { get { return new Color( 1, 0, 0, 1 ); } }
        public static Color clear { get { return new Color( 0, 0, 0, 0 ); } }
    }

    public enum TextAnchor
    {
        UpperCenter,
        MiddleLeft,
        MiddleCenter,
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();

        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            name = other.name;
            fontSize = other.fontSize;
            alignment = other.alignment;
            normal.textColor = other.normal.textColor;
        }
    }

    public class GUISkin
    {
        public GUIStyle button = new GUIStyle { name = "button" };
        public GUIStyle box = new GUIStyle { name = "box" };
        public GUIStyle label = new GUIStyle { name = "label" };
    }

    public enum EventType
    {
        MouseUp,
        Repaint,
    }

    public class Event
    {
        public static Event current;

        public EventType type;
        public Vector2 mousePosition;
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static Color backgroundColor;
        public static Color contentColor;

        // The rect of each widget drawn, by its text, so that the host can tap it.
        public static readonly Dictionary<string, Rect> drawn = new Dictionary<string, Rect>();

        static bool Widget(Rect position, string text, GUIStyle style)
        {
            if (Event.current.type == EventType.Repaint) {
                Console.WriteLine( "[" + style.name + "] " + position + " " + text );
                drawn[text ?? ""] = position;
            }
            return Event.current.type == EventType.MouseUp && position.Contains( Event.current.mousePosition );
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Widget( position, text, style );
        }

        public static bool Button(Rect position, string text)
        {
            return Widget( position, text, skin.button );
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Widget( position, text, style );
        }

        public static bool Button(Rect position, Texture image)
        {
            return Widget( position, image.name, skin.button );
        }
    }
}
