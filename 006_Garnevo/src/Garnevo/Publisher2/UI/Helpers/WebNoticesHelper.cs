/*
 * Attached properties that fill WPF Image controls and WebBrowser controls from web-notice
 * resources. Image bytes are always fetched by name from
 * WebNoticesResources.GetWebNoticesResources(). The name properties (ImageResourceName,
 * IconResourceName, FallbackUri) have no callbacks and only hold data. Changing FramedImageUri or
 * IconUri is what triggers a load into an Image, so the matching name must already be set when the
 * trigger changes. The WebBrowser property pushes its string into DocumentText. PrepareHelpers
 * does the same work in bulk: it walks a resource dictionary and fills the controls in a content
 * tree whose names match its keys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Translations;
using Garnevo.Publisher2.Tools.Web;
using WebBrowser = Garnevo.Publisher2.Tools.Web.WebBrowser;

namespace Garnevo.Publisher2.UI.Helpers
{
	#region WebNoticesHelper

	public static class WebNoticesHelper
	{
	#region Dependency Properties

		/// <summary>
		/// Plain data property with no change callback. framedImageUriChanged reads it to find the
		/// bytes.
		/// </summary>
		public static readonly DependencyProperty ImageResourceNameProperty = DependencyProperty.RegisterAttached ("ImageResourceName",
                                                                                                      typeof (string),
                                                                                                      typeof (WebNoticesHelper),
                                                                                                      new PropertyMetadata ((object) null));

		public static readonly DependencyProperty IconResourceNameProperty = DependencyProperty.RegisterAttached ("IconResourceName",
																													  typeof (string),
                                                                                                                      typeof (WebNoticesHelper),
                                                                                                                      new PropertyMetadata ((object) null));

        /// <summary>
        /// Read by the icon loaders. It must hold a string that new Uri(string) accepts, or loading
        /// the icon throws.
        /// </summary>
        public static readonly DependencyProperty FallbackUriProperty = DependencyProperty.RegisterAttached ("FallbackUri",
                                                                                                             typeof (string),
                                                                                                             typeof (WebNoticesHelper),
																											  new PropertyMetadata ((object) null));

		/// <summary>
		/// Default value is null. Only the change callback matters here, because its new value is
		/// never read.
		/// </summary>
		public static readonly DependencyProperty FramedImageUriProperty = DependencyProperty.RegisterAttached ("FramedImageUri",
                                                                                                                typeof (string),
                                                                                                                typeof (WebNoticesHelper),
                                                                                                                new PropertyMetadata (framedImageUriChanged));

        public static readonly DependencyProperty IconUriProperty = DependencyProperty.RegisterAttached("IconUri",
                                                                                                         typeof(Uri),
                                                                                                         typeof(WebNoticesHelper),
                                                                                                         new PropertyMetadata(iconUriChanged));

        /// <summary>
        /// Holds document text assigned to DocumentText, not an address. Setting it on anything
        /// other than the aliased WebBrowser type throws.
        /// </summary>
        public static readonly DependencyProperty WebBrowserProperty = DependencyProperty.RegisterAttached ("WebBrowser",
						                                                              typeof (string),
						                                                              typeof (WebNoticesHelper),
						                                                              new PropertyMetadata (null, webBrowserChanged));
    #endregion

		public static void SetImageResourceName (UIElement element, string value)
		{
			element.SetValue (ImageResourceNameProperty, value);
		}

		public static string GetImageResourceName (UIElement element)
		{
			return (string) element.GetValue (ImageResourceNameProperty);
		}



		public static void SetIconResourceName (UIElement element, string value)
		{
			element.SetValue (IconResourceNameProperty, value);
		}

		public static string GetIconResourceName (UIElement element)
		{
			return (string) element.GetValue (IconResourceNameProperty);
		}



        public static void SetFallbackUri (UIElement element, string value)
        {
            element.SetValue (FallbackUriProperty, value);
        }

		public static string GetFallbackUri (UIElement element)
        {
            return (string) element.GetValue (FallbackUriProperty);
        }



        public static void SetFramedImageUri (UIElement element, string value)
		{
			element.SetValue (FramedImageUriProperty, value);
		}

		public static string GetFramedImageUri (UIElement element)
		{
			return (string) element.GetValue (FramedImageUriProperty);
        }

		/// <summary>
		/// Targets that are not Image are ignored. The bytes come from ImageResourceName, not from
		/// the new FramedImageUri value. If the name is null, the resource store is missing, or it
		/// has no entry, the Source is left unchanged.
		/// </summary>
		static void framedImageUriChanged (DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
			Image imageControl  = sender as Image;
			if (imageControl == null)
				return;

			String resourceName = GetImageResourceName (imageControl);
			byte[] imageBytes   = null;
			if (resourceName != null)
            {
                WebNoticesResources webNoticesResources = WebNoticesResources.GetWebNoticesResources();
                if (webNoticesResources != null)
                    imageBytes = webNoticesResources.Get (resourceName);
            }

            // Nothing to do, we'll have to wait a bit but the value will arrived here
            if (imageBytes == null)
                return;

            // Because both the decode width and the decode height are set, the bitmap is decoded
            // at 768 by 768 pixels whatever the source's aspect ratio.
            BitmapImage bitmapImage = new BitmapImage();
            bitmapImage.BeginInit ();
			// OnLoad makes EndInit read the whole stream. That is why the MemoryStream can be
			// disposed when the using block ends while the bitmap stays usable.
			bitmapImage.CacheOption         = BitmapCacheOption.OnLoad;
            bitmapImage.DecodePixelWidth = 768;
            bitmapImage.DecodePixelHeight = 768;
            using (MemoryStream memStream = new MemoryStream (imageBytes))
            {
                bitmapImage.StreamSource = memStream;
			    bitmapImage.EndInit ();
			    imageControl.Source = bitmapImage;
            } // Using
		}



        /// <summary>
        /// Works like framedImageUriChanged, but takes the bytes from IconResourceName and also
        /// sets UriSource from FallbackUri. The new IconUri value itself is not read.
        /// </summary>
        static void iconUriChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
			Image imageControl  = d as Image;
			if (imageControl == null)
				return;

            String resourceName = GetIconResourceName (imageControl);
            byte[] imageBytes   = null;
            if (resourceName != null)
            {
                WebNoticesResources webNoticesResources = WebNoticesResources.GetWebNoticesResources();
                if (webNoticesResources != null)
                    imageBytes = webNoticesResources.Get (resourceName);
            }

            // Nothing to do, we'll have to wait a bit but the value will arrived here
            if (imageBytes == null)
                return;

            String fallbackUriStr  = GetFallbackUri (imageControl);
			// new Uri(string) throws for strings that are relative or malformed. A null
			// FallbackUri gives a null UriSource.
			Uri    fallbackUri     = (fallbackUriStr == null) ? null : new Uri (fallbackUriStr);
            BitmapImage bitmapImage = new BitmapImage();
            bitmapImage.BeginInit ();
			bitmapImage.CacheOption         = BitmapCacheOption.OnLoad;
			bitmapImage.UriSource           = fallbackUri;
            using (MemoryStream memStream = new MemoryStream (imageBytes))
            {
                bitmapImage.StreamSource = memStream;
			    bitmapImage.EndInit ();
			    imageControl.Source = bitmapImage;
            } // Using
        }



        public static void SetIconUri (UIElement element, Uri value)
        {
            element.SetValue (IconUriProperty, value);
        }

        public static Uri GetIconUri (UIElement element)
        {
            return (Uri) element.GetValue (IconUriProperty);
        }

		/// <summary>
		/// Throws a translated InvalidOperationException when the property is attached to any other
		/// type. A null new value sets DocumentText to null.
		/// </summary>
		static void webBrowserChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			WebBrowser webBrowser = d as WebBrowser;
			if (webBrowser == null)
				throw new InvalidOperationException (Translation.Translate (TransCtx.UIWindows, "uiinterface.error.InvalidWebBrowser"));

			String value = (String) e.NewValue;
			webBrowser.DocumentText = value;
		}



        public static void SetWebBrowser (UIElement element, string value)
		{
			element.SetValue (WebBrowserProperty, value);
		}

        public static string GetWebBrowser (UIElement element)
		{
			return (string) element.GetValue (WebBrowserProperty);
		}

        /// <summary>
        /// Returns null for null input, and callers assign that null straight to Image.Source.
        /// Setting the stream inside the using block works because OnLoad finishes reading before
        /// disposal.
        /// </summary>
        static BitmapImage loadBitmapImage (byte[] imageBytes)
        {
            if (imageBytes == null)
                return null;

            BitmapImage bitmapImage = new BitmapImage();
            using (MemoryStream memStream = new MemoryStream (imageBytes))
            {
                bitmapImage.BeginInit ();
                bitmapImage.CacheOption  = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = memStream;
                bitmapImage.EndInit ();
            }
            return bitmapImage;
        }

        /// <summary>
        /// Does nothing for a null content tree, or for a null or empty dictionary. Each key is
        /// tried in three categories in a fixed order: ImageResourceName, then IconResourceName,
        /// then WebBrowser. The first control found for that key is filled and the loop continues
        /// with the next key, so a key fills at most one control.
        /// </summary>
        public static void PrepareHelpers (DependencyObject content,  Dictionary <String, byte[]> resources)
        {
            if (content == null || resources == null || resources.Count == 0)
                return;

            foreach (var resource in resources)
            {
                {
                    // The lookup passes the getter, so it matches on the ImageResourceName value.
                    // The bytes are re-read from WebNoticesResources by key rather than taken from
                    // resource.Value. If the store is unavailable, the image keeps its old Source.
                    Image image = WebNotice.GetDependencyObject (content, GetImageResourceName, resource.Key) as Image;
                    if (image != null)
                    {
                        WebNoticesResources webNoticesResources = WebNoticesResources.GetWebNoticesResources();
                        if (webNoticesResources != null)
                            image.Source = loadBitmapImage (webNoticesResources.Get (resource.Key));
                        continue;
                    }
                }

                {
                    Image image = WebNotice.GetDependencyObject (content, GetIconResourceName, resource.Key) as Image;
                    if (image != null)
                    {
                        WebNoticesResources webNoticesResources = WebNoticesResources.GetWebNoticesResources();
                        if (webNoticesResources != null)
                            image.Source = loadBitmapImage (webNoticesResources.Get (resource.Key));

                        // Load the fallback URI
                        String fallbackStr = image.GetValue (FallbackUriProperty) as String;
                        if (String.IsNullOrEmpty (fallbackStr))
                            continue;

                        // With a fallback string, the Source set above is replaced by a bitmap
                        // built from the dictionary's own bytes (resource.Value), with UriSource
                        // set to the fallback. A null resource.Value makes the MemoryStream
                        // constructor throw.
                        using (MemoryStream stream = new MemoryStream (resource.Value))
                        {
                            BitmapImage bitmapImage = new BitmapImage();
                            bitmapImage.BeginInit();
                            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                            bitmapImage.UriSource   = new Uri (fallbackStr);
                            bitmapImage.StreamSource = stream;

                            bitmapImage.EndInit();
                            image.Source = bitmapImage;
                        }
                        continue;
                    }
                }

                {
                    // Matched through the WebBrowser attached property's value. The text comes
                    // from WebNoticesResources.GetString for the key, not from the dictionary's
                    // bytes.
                    WebBrowser webBrowser = WebNotice.GetDependencyObject (content, GetWebBrowser, resource.Key) as WebBrowser;
                    if (webBrowser != null)
                    {
                        String webValue = WebNoticesResources.GetString (resource.Key);
                        webBrowser.DocumentText = webValue;
                        continue;
                    }
                }
            }
        }
	}

	#endregion
}
