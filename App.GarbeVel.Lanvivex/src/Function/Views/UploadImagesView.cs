/*
 * Shows a row with an optional title, an image-picker icon when the view is editable, and a
 * horizontally scrolling strip of thumbnails. Tapping the icon asks whether to use the camera or
 * the album. A WCamera then delivers the picture, its bytes are uploaded through Option.IPage,
 * OnUploadSuccess may veto the result, and AddImage puts the thumbnail at the front of the strip.
 * Tapping a thumbnail opens a full-size popup through the page passed to the constructor, and an
 * editable view can also delete images there. Carousell and DisplayImages hold the same images in
 * opposite orders, and each add or delete keeps both lists and the picker's visibility in step.
 */
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using System;
using System.Threading.Tasks;
using Winton.Lanvivex.Model;
using Xamarin.Forms;
using System.Collections.Generic;
using Winton.Core.App.Service;

namespace App.GarbeVel.Lanvivex.Function.Views
{
    /// <summary>圖片上傳設定</summary>
    public class UploadImagesOption
    {
        /// <summary>Page Helper</summary>
        public IPageHelper IPage { get; set; }
        /// <summary>是否為可編輯？否為預覽</summary>
        public bool IsEditable { get; set; }
        /// <summary>是否可多圖上傳？若否只能單圖上傳</summary>
        /// <remarks>然後會自動判斷，若刪除時只剩一張自動會再顯示編輯鈕</remarks>
        public bool IsMultiUpload { get; set; }
        /// <summary>左上角標題</summary>
        /// <remarks>若為可編輯時，本項目請使用確實的字樣，例如：問題照片</remarks>
        /// <remarks>若為預覽時，因為圖片預覽單會顯示標題，因此本項目請使用簡要的字樣，例如：截圖</remarks>
        public string Title { get; set; }
        /// <summary>現有圖片集</summary>
        public List<BillUploadImageModel> Images { get; set; }
        /// <summary>當圖片上傳成功之後，要做的動作。可回傳 false 取消上傳</summary>
        public Func<BillUploadImageModel, Task<bool>> OnUploadSuccess { get; set; }
        /// <summary>當圖片移除成功後，要做的動作</summary>
        public Func<BillUploadImageModel, Task<bool>> OnRemoveSuccess { get; set; }
        /// <summary>當圖片上傳失敗時，要做的動作</summary>
        public Func<string, Task> OnUploadFailed { get; set; }
    }

    /// <summary>圖片上傳 (適用於新單提交)</summary>
    public class UploadImagesView : EditableRowBase
    {
        /// <summary>從相簿拿</summary>
        private const string FROM_ALBUM = "ALBUM";
        /// <summary>從相機拿</summary>
        private const string FROM_CAMERA = "CAMERA";

        /// <summary>圖片上傳設定</summary>
        private UploadImagesOption Option { get; set; }
        /// <summary>延伸顯示容器</summary>
        private StackLayout Carousell { get; set; }
        /// <summary>顯示的圖片集</summary>
        private List<BillUploadImageModel> DisplayImages { get; set; }
        /// <summary>Page Helper</summary>
        private IPageHelper P { get; set; }
        /// <summary>選圖鈕，只在可編輯時存在</summary>
        private Image PictImg { get; set; }

        public UploadImagesView(UploadImagesOption option, IPageHelper page = null)
        {
            // The page argument is kept separately from Option.IPage: only the full-size preview
            // uses it, while picking and uploading go through Option.IPage.
            P = page;
            Option = option;
            // A null option is replaced by a default one, which is not editable, so no picker icon
            // is created.
            if (Option == null)
            {
                Option = new UploadImagesOption();
            }

            Orientation = StackOrientation.Horizontal;

            DisplayImages = new List<BillUploadImageModel>();

            if (Option.Title.HasValue())
            {
                Children.Add(ViewHelper.GetFormNameLabel1(Option.Title));
            }

            if (Option.IsEditable)
            {
                var pictImg = new Image()
                {
                    Source = new FileImageSource()
                    {
                        File = "icon_picture.png"
                    },
                    HorizontalOptions = LayoutOptions.Start,
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 50,
                    WidthRequest = 50,
                };
                pictImg.OnTapped(PickOneImage);
                Children.Add(pictImg);
                PictImg = pictImg;
            }

            Carousell = new StackLayout() { Orientation = StackOrientation.Horizontal };
            var scroll = new ScrollView() { Orientation = ScrollOrientation.Horizontal, Content = Carousell, HorizontalOptions = LayoutOptions.StartAndExpand };
            Children.Add(scroll);

            // Existing images are added one at a time; because AddImage inserts at the front, the
            // strip shows them in the reverse of their Option.Images order.
            if (Option.Images.HasItem())
            {
                foreach (var i in Option.Images)
                {
                    AddImage(i);
                }
            }
        }

        /// <summary>選擇一張圖片上傳，將會詢問從相機或是相簿拿圖</summary>
        private async Task<bool> PickOneImage()
        {
            // The selector title joins LanvivexTranslate.Common.選取 with Option.Title, or with
            // Common.圖片 when no title is set.
            var title = LanvivexTranslate.Common.選取 + (Option.Title.HasValue() ? Option.Title : LanvivexTranslate.Common.圖片);
            var r = await Option.IPage.ShowHalfPageSelector(title, new List<TextValueModel>()
            {
                new TextValueModel(){ Text = LanvivexTranslate.Common.拍照, Value = FROM_CAMERA },
                new TextValueModel(){ Text = LanvivexTranslate.Common.從相冊選取, Value = FROM_ALBUM },
            });
            // A null selection means nothing was chosen; the method still returns true, as it does
            // on every path.
            if (r == null)
            {
                return true;
            }

            // WCamera 是佔用 Memory，必須將之放掉
            WCamera camera = null;
            // camera is declared on a line of its own first, so that the callback below can refer
            // to it when it reads the image bytes.
            camera = new WCamera(DependencyService.Get<ICameraProvider>(DependencyFetchTarget.GlobalInstance), async data =>
            {
                try
                {
                    // 若已有 bytes 代表是外部傳入，反之則是 camera 自取實體
                    // 主要是取實體需要在主執行緒跑
                    var bytes = data.Content == null ? await camera.GetImageBytes(data.PictureSource) : data.Content;
                    var newImage = await UploadImageApi(bytes, data.FileName);
                    // Marking the image as new makes AddImage and ShowFull identify it by
                    // SystemFileName rather than Pict001.
                    newImage.IsNewFile = true;

                    if (Option.OnUploadSuccess != null)
                    {
                        // A false result cancels the upload, so the image is not added.
                        if (!await Option.OnUploadSuccess(newImage))
                        {
                            return;
                        }
                    }

                    AddImage(newImage);
                }
                catch (Exception e)
                {
                    // Any exception from reading the bytes, uploading, marking the image or
                    // OnUploadSuccess is reported only by its message, and no image is added.
                    if (Option.OnUploadFailed != null)
                    {
                        await Option.OnUploadFailed(e.Message);
                    }
                }
                finally
                {
                    camera = null;
                }
            });
            var type = r.Value;
            // Any value other than FROM_ALBUM, which here means FROM_CAMERA, takes a new picture.
            if (type == FROM_ALBUM)
            {
                await camera.PickImageAsync();
            }
            else
            {
                await camera.TakePictureAsync();
            }

            return true;
        }

        private async Task<BillUploadImageModel> UploadImageApi(byte[] bytes, string fileName)
        {
            var r = await Option.IPage.UploadImage(bytes, fileName, true);
            // Item1 is the success flag and Item2 the uploaded image model; on failure the caller
            // receives null.
            if (r.Item1)
            {
                return r.Item2;
            }
            return null;
        }

        /// <summary>新增圖片到容器中</summary>
        private void AddImage(BillUploadImageModel model)
        {
            var img = new Image();
            // New uploads load by SystemFileName and existing attachments by Pict001; ShowFull
            // uses the same split.
            if (model.IsNewFile.IsTrue())
            {
                img.Source = WebImageSource.UploadImage(model.SystemFileName);
            }
            else
            {
                img.Source = WebImageSource.StoreAttachment(model.Pict001);
            }

            var imgContainer = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start,
                Children =
                {
                    img,
                },
            };
            imgContainer.RemoveAllTappeds();
            imgContainer.OnTapped(async (s, e) => await ShowFull(model));

            // Inserting at index 0 while DisplayImages appends keeps the strip in reverse order:
            // after adding A, B and C, the strip shows C, B, A.
            Carousell.Children.Insert(0, imgContainer);
            DisplayImages.Add(model);
            SetPictImgVisible();
        }

        /// <summary>單圖上傳時，已有圖片就隱藏選圖鈕，刪除後再顯示</summary>
        private void SetPictImgVisible()
        {
            if (PictImg != null)
            {
                // The icon is visible whenever multi-upload is on. Otherwise it shows only while
                // no image is displayed, so single upload hides it after the first image and shows
                // it again after a delete.
                PictImg.IsVisible = Option.IsMultiUpload || DisplayImages.Count == 0;
            }
        }

        private async Task<bool> ShowFull(BillUploadImageModel active)
        {
            // Without the constructor's page there is nowhere to show the popup, so a tap does
            // nothing.
            if (P == null || DisplayImages.IsNoItem())
            {
                return true;
            }

            var list = new List<BillUploadImageModel>();
            list.AddRange(DisplayImages);
            // Reversing DisplayImages gives the strip's order, so popup index i and Carousell
            // index i refer to the same image.
            list.Reverse();

            var activeIdx = 0;
            var idx = 0;
            var d = new Dictionary<string, string>();
            // Each image becomes a file-name-to-URL entry. The tapped image is matched by
            // SystemFileName for new uploads or by Pict001 for existing ones, and its position
            // becomes the popup's starting index. Two images with the same key make Dictionary.Add
            // throw.
            foreach (var i in list)
            {
                if (i.IsNewFile.IsTrue())
                {
                    if (i.SystemFileName == active.SystemFileName)
                    {
                        activeIdx = idx;
                    }
                    d.Add(FileCenterHelper.UploadImageFileNameFull(i.SystemFileName, "jpg"), FileCenterHelper.UploadImageUrlFull(i.SystemFileName));
                }
                else
                {
                    if (i.Pict001 == active.Pict001)
                    {
                        activeIdx = idx;
                    }
                    d.Add(FileCenterHelper.StoreAttachmentFileNameFull(i.Pict001, "jpg"), FileCenterHelper.StoreAttachmentUrlFull(i.Pict001));
                }

                idx++;
            }

            var pc = new PopupImageViewOption() { ImageIndex = activeIdx, ImageUrls = d, };
            if (Option.IsEditable)
            {
                // Only an editable view gets a delete button in the popup.
                pc.CreateCustomView = (currentIndex, allImages) =>
                {
                    var btn = new Button()
                    {
                        Text = TranslateCore.刪除,
                        FontSize = 15,
                        TextColor = Color.White,
                        BackgroundColor = Color.FromHex("#1ec55b"),
                        BorderWidth = 1,
                        BorderColor = Color.FromHex("#1ec55b"),
                        CornerRadius = 4,
                        HeightRequest = 40,
                        WidthRequest = 65,
                        HorizontalOptions = LayoutOptions.End,
                    };
                    btn.Clicked += (s, e) =>
                    {
                        // currentIndex is in strip order, so it removes entries from the popup
                        // list and Carousell directly; DisplayImages is in the opposite order and
                        // needs the mirrored index.
                        allImages.RemoveAt(currentIndex.Value);
                        Carousell.Children.RemoveAt(currentIndex.Value);

                        // With DisplayImages A, B, C the strip is C, B, A, so deleting strip index
                        // 0 gives o = 3 - 1 - 0 = 2, which is C. o is computed before the removal,
                        // so OnRemoveSuccess still receives the removed model.
                        var o = DisplayImages.Count - 1 - currentIndex.Value;
                        if (Option.OnRemoveSuccess != null)
                        {
                            Option.OnRemoveSuccess(DisplayImages[o]);
                        }
                        DisplayImages.RemoveAt(o);
                        // Refreshes the picker icon, which reappears in single-upload mode once
                        // the last image is gone.
                        SetPictImgVisible();
                    };
                    return btn;
                };
            }

            await P.PopupImageView(pc);

            return true;
        }
    }
}
