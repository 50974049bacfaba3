// Stand-in for the Unity engine: immediate-mode GUI. Each call records what it draws into the
// current pass; buttons, toggles and fields take the clicks and texts the host queued.
namespace UnityEngine
{
	public class GUIStyle
	{
		public string name = "";

		public GUIStyle()
		{
		}

		public GUIStyle(string name)
		{
			this.name = name;
		}

		public static implicit operator GUIStyle(string styleName)
		{
			return new GUIStyle(styleName);
		}
	}

	public class GUISkin : Object
	{
	}

	public class GUIContent
	{
		public string text = "";
		static readonly GUIContent empty = new GUIContent();

		public GUIContent()
		{
		}

		public GUIContent(string text)
		{
			this.text = text;
		}

		public static GUIContent none
		{
			get { return empty; }
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static bool enabled = true;

		// Textures drawn and scroll views open in the current pass.
		internal static int texturesDrawn, scrollDepth;

		internal static void ResetState()
		{
			texturesDrawn = 0;
			scrollDepth = 0;
			skin = null;
			matrix = Matrix4x4.identity;
			enabled = true;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			EngineRuntime.Record(text);
		}

		public static void Box(Rect position, GUIContent content, GUIStyle style)
		{
			EngineRuntime.Record(content.text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			texturesDrawn++;
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, (GUIStyle)"button");
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			EngineRuntime.Record(text);
			return EngineRuntime.TakeClick(text);
		}

		public static bool Button(Rect position, GUIContent content, GUIStyle style)
		{
			return Button(position, content.text, style);
		}

		// A texture button is known by the texture's name (the asset's file name).
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, ReferenceEquals(image, null) ? null : image.name, style);
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			EngineRuntime.Record(text);
			return EngineRuntime.TakeClick(text) ? !value : value;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			// Only clamps the value between the lower and higher end and returns it, unlike Unity,
			// which returns the value after the user's drag.
			return Mathf.Min(Mathf.Max(value, Mathf.Min(leftValue, rightValue)), Mathf.Max(leftValue, rightValue));
		}

		public static string TextField(Rect position, string text, GUIStyle style)
		{
			return TextField(position, text, -1, style);
		}

		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			string result = Field(text, maxLength);
			EngineRuntime.Record(result);
			return result;
		}

		public static string TextArea(Rect position, string text, int maxLength, GUIStyle style)
		{
			return TextField(position, text, maxLength, style);
		}

		public static string PasswordField(Rect position, string password, char maskChar, int maxLength, GUIStyle style)
		{
			string result = Field(password, maxLength);
			EngineRuntime.Record(new string(maskChar, result.Length));
			return result;
		}

		static string Field(string text, int maxLength)
		{
			string result = EngineRuntime.TakeFieldText(text) ?? "";
			if (maxLength >= 0 && result.Length > maxLength)
				result = result.Substring(0, maxLength);
			return result;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			scrollDepth++;
			// Returns the position it was given, so the view never scrolls, unlike Unity, which
			// returns the position after the user's scrolling.
			return scrollPosition;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
		{
			return BeginScrollView(position, scrollPosition, viewRect);
		}

		public static void EndScrollView()
		{
			scrollDepth--;
		}
	}
}
