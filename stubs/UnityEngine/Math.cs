// Stand-in for the Unity engine, not Unity itself: vectors, rotations and colours, with System.Numerics doing the arithmetic.
using System;
using Num = System.Numerics;

namespace UnityEngine {

	public struct Vector2 {

		public float x;
		public float y;

		public Vector2( float x, float y ) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3( Vector2 v ) {
			return new Vector3( v.x, v.y, 0 );
		}
	}

	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public Vector3( float x, float y, float z ) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3( 0, 0, 0 ); } }
		public static Vector3 up { get { return new Vector3( 0, 1, 0 ); } }
		public static Vector3 forward { get { return new Vector3( 0, 0, 1 ); } }

		public float magnitude {
			get { return this.ToNumerics().Length(); }
		}

		public Vector3 normalized {
			// Only a vector of exactly zero length normalizes to zero in this stub, while Unity
			// also returns zero for any length up to 1e-5.
			get { return this.magnitude > 0 ? this / this.magnitude : zero; }
		}

		public static Vector3 operator +( Vector3 a, Vector3 b ) { return new Vector3( a.x + b.x, a.y + b.y, a.z + b.z ); }
		public static Vector3 operator -( Vector3 a, Vector3 b ) { return new Vector3( a.x - b.x, a.y - b.y, a.z - b.z ); }
		public static Vector3 operator *( Vector3 a, float d ) { return new Vector3( a.x * d, a.y * d, a.z * d ); }
		public static Vector3 operator /( Vector3 a, float d ) { return new Vector3( a.x / d, a.y / d, a.z / d ); }

		internal Num.Vector3 ToNumerics() {
			return new Num.Vector3( this.x, this.y, this.z );
		}

		internal static Vector3 From( Num.Vector3 v ) {
			return new Vector3( v.X, v.Y, v.Z );
		}

		public override string ToString() {
			return string.Format( "({0:0.00}, {1:0.00}, {2:0.00})", this.x, this.y, this.z );
		}
	}

	/// <summary>
	/// Euler angles in degrees applied as Unity does: Z first, then X, then Y.
	/// </summary>
	public struct Quaternion {

		private Num.Quaternion q;

		private Quaternion( Num.Quaternion q ) {
			this.q = q;
		}

		public static Quaternion identity { get { return new Quaternion( Num.Quaternion.Identity ); } }

		public static Quaternion Euler( float x, float y, float z ) {
			return new Quaternion( Num.Quaternion.CreateFromYawPitchRoll( y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad ) );
		}

		public static Quaternion Euler( Vector3 euler ) {
			return Euler( euler.x, euler.y, euler.z );
		}

		public static Quaternion AngleAxis( float angle, Vector3 axis ) {
			return new Quaternion( Num.Quaternion.CreateFromAxisAngle( Num.Vector3.Normalize( axis.ToNumerics() ), angle * Mathf.Deg2Rad ) );
		}

		public static Quaternion Inverse( Quaternion rotation ) {
			return new Quaternion( Num.Quaternion.Inverse( rotation.q ) );
		}

		/// <summary>
		/// The rotation whose Z axis points along forward, with its Y axis as near the world's up as it goes.
		/// </summary>
		public static Quaternion LookRotation( Vector3 forward ) {
			Num.Vector3 z = Num.Vector3.Normalize( forward.ToNumerics() );
			Num.Vector3 x = Num.Vector3.Cross( Num.Vector3.UnitY, z );
			x = x.Length() > 0 ? Num.Vector3.Normalize( x ) : Num.Vector3.UnitX;
			Num.Vector3 y = Num.Vector3.Cross( z, x );
			Num.Matrix4x4 m = new Num.Matrix4x4( x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1 );
			return new Quaternion( Num.Quaternion.Normalize( Num.Quaternion.CreateFromRotationMatrix( m ) ) );
		}

		public Vector3 eulerAngles {
			get {
				float sinX = 2f * ( this.q.W * this.q.X - this.q.Y * this.q.Z );
				float x = MathF.Asin( Math.Clamp( sinX, -1f, 1f ) );
				float y = MathF.Atan2( 2f * ( this.q.W * this.q.Y + this.q.X * this.q.Z ), 1f - 2f * ( this.q.X * this.q.X + this.q.Y * this.q.Y ) );
				float z = MathF.Atan2( 2f * ( this.q.W * this.q.Z + this.q.X * this.q.Y ), 1f - 2f * ( this.q.X * this.q.X + this.q.Z * this.q.Z ) );
				return new Vector3( Degrees( x ), Degrees( y ), Degrees( z ) );
			}
		}

		private static float Degrees( float radians ) {
			float degrees = radians * Mathf.Rad2Deg % 360f;
			return degrees < 0 ? degrees + 360f : degrees;
		}

		public static Quaternion operator *( Quaternion a, Quaternion b ) {
			return new Quaternion( a.q * b.q );
		}

		public static Vector3 operator *( Quaternion rotation, Vector3 point ) {
			return Vector3.From( Num.Vector3.Transform( point.ToNumerics(), rotation.q ) );
		}
	}

	public static class Mathf {

		public const float Deg2Rad = MathF.PI / 180f;
		public const float Rad2Deg = 180f / MathF.PI;

		public static float Clamp( float value, float min, float max ) {
			return value < min ? min : value > max ? max : value;
		}

		public static float Min( float a, float b ) {
			return a < b ? a : b;
		}
	}

	public struct Rect {

		public float x;
		public float y;
		public float width;
		public float height;

		public Rect( float x, float y, float width, float height ) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains( Vector3 point ) {
			return point.x >= this.x && point.x < this.x + this.width && point.y >= this.y && point.y < this.y + this.height;
		}
	}

	public struct Color {

		public float r;
		public float g;
		public float b;
		public float a;

		public Color( float r, float g, float b, float a ) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color( 1, 1, 1, 1 ); } }
		public static Color red { get { return new Color( 1, 0, 0, 1 ); } }
		public static Color yellow { get { return new Color( 1, 0.92f, 0.016f, 1 ); } }
		public static Color green { get { return new Color( 0, 1, 0, 1 ); } }
	}
}
