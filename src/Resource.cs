#pragma warning disable 1591

namespace NaverOpt
{
	public partial class Resource
	{
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f080000
			public const int asus = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int opt = 2131230721;
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0a0000
			public const int adView = 2131361792;
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f0c0000
			public const int ad = 2131492864;
			
			private Layout()
			{
			}
		}
		
		public partial class Styleable
		{
			
			/// <summary>
			/// Private constructor keeps this container of identifiers from being instantiated.
			/// </summary>
			private Styleable ()
			{
			}
		}
		
		public partial class Xml
		{
			
			// aapt resource value: 0x7f100000
			public const int image_share_filepaths = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int standalone_badge = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int standalone_badge_gravity_bottom_end = 2131755010;
			
			// aapt resource value: 0x7f100003
			public const int standalone_badge_gravity_bottom_start = 2131755011;
			
			// aapt resource value: 0x7f100004
			public const int standalone_badge_gravity_top_start = 2131755012;
			
			// aapt resource value: 0x7f100005
			public const int standalone_badge_offset = 2131755013;
			
			/// <summary>
			/// Runs once, before the first access to any member of Xml, so the identifiers are
			/// refreshed before anything reads them.
			/// </summary>
			static Xml()
			{
				// Lets the Android runtime rewrite these identifiers to the values assigned when
				// the app is packaged.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
