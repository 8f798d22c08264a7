/*
 * Shows a fixed-size product picture for a bound Wbik1dt item. When a page was given, tapping the
 * picture opens a popup with the full picture.
 */
using System;
using System.Collections.Generic;
using Winton.Core;
using Winton.Core.App;
using Winton.Core.App.Service;
using Winton.Lanvivex.Service.Model;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.Views
{
    public class ProductPictureView : ContentView
    {
        private IPageHelper Page;
        
        protected override void OnBindingContextChanged()
        {
            // The source is cleared before rebinding so a reused view never shows the previous
            // item's picture. It stays empty when the new context is not a Wbik1dt.
            ProductImage.Source = null;

            base.OnBindingContextChanged();

            var item = BindingContext as Wbik1dt;

            if (item == null)
            {
                return;
            }

            ProductImage.Source = WebImageSource.ProductPicture(item.K1dt001, item.Imge004);

            // Old handlers are removed first so that rebinding does not stack one tap handler per
            // item.
            ProductImage.RemoveAllTappeds();
            ProductImage.OnTapped(async (s, e) =>
            {
                // Taps do nothing without a page or picture, or when Imge004 is missing or not
                // above zero.
                if (Page == null || ProductImage.Source == null || item.Imge004.NullToZero() <= 0)
                {
                    return;
                }

                // The popup maps one full jpg file name to its URL, both built from K1dt001 and
                // Imge004.
                var popupOption = new PopupImageViewOption
                {
                    Title = item.K1dt002,
                    ImageUrls = new Dictionary<string, string>
                    {
                        {
                            FileCenterHelper.ProductPictureFileNameFull(item.K1dt001, item.Imge004, "jpg"),
                            FileCenterHelper.ProductPictureUrlFull(item.K1dt001, item.Imge004)
                        }
                    }
                };

                await Page.PopupImageView(popupOption);

            });
        }

        public Image ProductImage { get; set; }

        public ProductPictureView(IPageHelper page = null)
        {
            ProductImage = new Image
            {
                WidthRequest = 65,
                HeightRequest = 75
            };

            this.Content = ProductImage;

            Page = page;
        }
    }
}
