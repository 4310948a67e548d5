/*
 * Maps the Java interface io/intercom/android/sdk/blocks/blockInterfaces/ConversationRatingBlock
 * to managed code; its one method turns a ConversationRating model, two flags and a parent
 * ViewGroup into a View.
 */
using Android.Runtime;
using Android.Views;

using IO.Intercom.Android.Sdk.Blocks.Models;

namespace IO.Intercom.Android.Sdk.Blocks.BlockInterfaces {
	[Register ("io/intercom/android/sdk/blocks/blockInterfaces/ConversationRatingBlock", "", "IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IConversationRatingBlockInvoker")]
	public interface IConversationRatingBlock : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// p0 must be a ConversationRating from io.intercom.android.sdk.blocks.models, and p1 and
		/// p2 are Java booleans (ZZ); calls from Java reach a managed implementation through
		/// IConversationRatingBlockInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("addConversationRatingBlock", "(Lio/intercom/android/sdk/blocks/models/ConversationRating;ZZLandroid/view/ViewGroup;)Landroid/view/View;", "GetAddConversationRatingBlock_Lio_intercom_android_sdk_blocks_models_ConversationRating_ZZLandroid_view_ViewGroup_Handler:IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IConversationRatingBlockInvoker, IntercomAndroidSdkBase")]
		global::Android.Views.View AddConversationRatingBlock (ConversationRating p0, bool p1, bool p2, global::Android.Views.ViewGroup p3);
	}

}
