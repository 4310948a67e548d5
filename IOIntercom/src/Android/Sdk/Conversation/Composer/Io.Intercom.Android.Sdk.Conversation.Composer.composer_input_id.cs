using System;

namespace IO.Intercom.Android.Sdk.Conversation.Composer
{
	/// <summary>
	/// <para>* This attribute allows us to create dynamic annotated input ids
	/// * These Id correspond to input ids from the server side config */
	/// </para>
	/// </summary>
	/// <java-name>
	/// io.intercom.android.sdk.conversation.composer.ComposerInputIndentifier
	/// </java-name>
	[global::Android.Runtime.Annotation ("io.intercom.android.sdk.conversation.composer.ComposerInputIndentifier")]
	public class ComposerInputIndentifierAttribute : global::System.Attribute {}

	/// <summary>
	/// <para>* Possible values <ul>
	///  <li>GALLERY</li>
	///  <li>GIF</li>
	///  <li>TEXT</li>
	/// </ul></para>
	/// <para>* This attribute allows us to create dynamic annotated input ids
	/// * These Id correspond to input ids from the server side config */
	/// </para>
	/// </summary>
	/// <java-name>
	/// io/intercom/android/sdk/conversation/composer/ComposerInputIndentifier
	/// </java-name>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/conversation/composer/ComposerInputIndentifier", DoNotGenerateAcw=true)]
	public abstract class ComposerInputIndentifier : global::Java.Lang.Object {
		/// <summary>
		/// These values must equal the input ids in the server-side configuration, for example
		/// "gif_input". Register names the Java field each one mirrors.
		/// </summary>
		[global::Android.Runtime.Register ("GALLERY")]
		public const string Gallery = (string) "gallery_input";
		[global::Android.Runtime.Register ("GIF")]
		public const string Gif = (string) "gif_input";
		[global::Android.Runtime.Register ("TEXT")]
		public const string Text = (string) "text_input";
		/// <summary>
		/// The constructor is internal, so outside code cannot subclass this. The type only holds
		/// constants.
		/// </summary>
		internal ComposerInputIndentifier () {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.conversation.composer']/class[@name='ComposerInputIndentifier']"
	[Obsolete ("Use the 'ComposerInputIndentifier' type. This type will be removed in a future release.")]
	[global::Android.Runtime.Register ("io/intercom/android/sdk/conversation/composer/ComposerInputIndentifier", DoNotGenerateAcw=true)]
	public abstract class ComposerInputIndentifierConsts : ComposerInputIndentifier {
		/// <summary>
		/// The constructor is private, so this obsolete type is never instantiated. The constants
		/// stay reachable through it by inheritance.
		/// </summary>
		private ComposerInputIndentifierConsts ()
		{}
	}
}
