// Stand-in for the Unity engine, not Unity itself: immediate-mode controls answer one click point given by the host.
using System.Collections.Generic;

namespace UnityEngine {

	public static class GUI {

		public static Color color = Color.white;

		internal static Vector2? click;
		internal static readonly List<string> labels = new List<string>();

		/// <summary>
		/// The first control under the click point takes the click.
		/// </summary>
		private static bool Take( Rect position, out Vector2 point ) {
			point = click.GetValueOrDefault();
			if ( !click.HasValue || !position.Contains( point ) )
				return false;
			click = null;
			return true;
		}

		public static bool Button( Rect position, string text ) {
			labels.Add( "[" + text + "]" );
			Vector2 point;
			return Take( position, out point );
		}

		public static int Toolbar( Rect position, int selected, string[] texts ) {
			labels.Add( "[" + string.Join( "|", texts ) + "]" );
			Vector2 point;
			if ( Take( position, out point ) )
				selected = (int)( ( point.x - position.x ) / ( position.width / texts.Length ) );
			return selected;
		}

		/// <summary>
		/// A click takes the value under the point; the result always lies in the range and is kept
		/// among the labels where the thumb stands, rounded to two places.
		/// </summary>
		public static float HorizontalSlider( Rect position, float value, float leftValue, float rightValue ) {
			Vector2 point;
			if ( Take( position, out point ) )
				value = leftValue + ( point.x - position.x ) / position.width * ( rightValue - leftValue );
			value = Mathf.Clamp( value, leftValue, rightValue );
			labels.Add( "<" + System.Math.Round( value, 2 ).ToString( System.Globalization.CultureInfo.InvariantCulture ) + ">" );
			return value;
		}

		public static void Label( Rect position, string text ) {
			labels.Add( text );
		}

		public static void Box( Rect position, string text ) {
			if ( text != "" )
				labels.Add( text );
		}
	}

	public static class Screen {

		public static int height = 600;
	}
}
