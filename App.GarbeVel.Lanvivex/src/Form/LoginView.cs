/*
 * Builds the login form as one vertical stack inside a scroll view: each Create* method appends
 * one section to _mainLayout, so the order of the constructor's calls is the on-screen order. Data
 * fields bind to the MainViewModel inherited from _mainLayout's BindingContext, while captions and
 * the button set their own BindingContext to LanvivexTranslate.Main. Changing the server goes
 * through a popup whose confirm callback calls DoSetServer and then shows or hides CustIdContent.
 * The login button calls DoLogin. LocalizePlaceholderConverter supplies translated placeholders by
 * reflecting on the translation object.
 */
using System;

using Xamarin.Forms;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Core.App;
using CoreTypeExtension = Winton.Core.TypeExtension;

namespace App.GarbeVel.Lanvivex.Form
{
    public class LoginView : ContentView
	{
		/// <summary>
		/// Shared by the constructor, the tap and click handlers, and the server popup's confirm
		/// callback.
		/// </summary>
		ViewModels.MainViewModel _viewModel;
		StackLayout _mainLayout;
		public LoginView(ViewModels.MainViewModel model)
		{ 
			_viewModel = model;
			_mainLayout = new StackLayout()
			{
				Margin = new Thickness(20,30),
			};
			// Thickness(20,30) gives 20 on the left and right and 30 on the top and bottom; on iOS
			// only the top grows, to 50.
			if (Device.RuntimePlatform == Device.iOS)
			{
				_mainLayout.Margin = new Thickness(20,50,20,30);
			}
            // Set before any section is added so every child inherits the view model as its
            // context; paths such as "Server", "CustId" and "Password" resolve against it unless a
            // child sets its own BindingContext.
            _mainLayout.BindingContext = _viewModel;
			
			// CreateCustIdView must run here, because SetServer's confirm callback and
			// MainPage.SetContentToLogin read CustIdContent and would get null before it.
			CreateLoginTypeView();
            CreateServerView();
            CreateCustIdView();
			CreateDeptView();
            CreateAccountView();
			CreatePasswordView();
            CreateErrorView();
			CreateLoginButtonView();

			this.Content = new ScrollView
            { 
				Content = _mainLayout,
            };

			this.BackgroundColor = Color.White;
		}

		void CreateLoginTypeView()
		{
			StackLayout stackLayout = new StackLayout(){
				Orientation= StackOrientation.Horizontal,
			};
			Label titleText = new Label(){
				FontSize = 23,
				TextColor = ViewHelper.GetFontColor(),
			};
			// The path is a property name on LanvivexTranslate.Main, not literal text; the
			// BindingContext set next points the label at the translation object instead of the
			// view model.
			titleText.SetBinding(Label.TextProperty, "帳號登入");
			titleText.BindingContext = LanvivexTranslate.Main;
			// StartAndExpand makes the title take the spare width, which pushes the 35x35 logo to
			// the right end of the row.
			titleText.HorizontalOptions = LayoutOptions.StartAndExpand;
			stackLayout.Children.Add(titleText);

            Image logoImage = new Image
			{
				Source = new FileImageSource { File = "icon_login_go.png" },
				Aspect = Aspect.AspectFit,
				HeightRequest = 35,
				WidthRequest = 35,
				Margin = new Thickness { Right = 15 },
				HorizontalOptions = LayoutOptions.End,
			};
			stackLayout.Children.Add(logoImage);

			_mainLayout.Children.Add(stackLayout);
		}

        /// <summary>
        /// Adds a row with the current server value and a tappable translated label that opens the
        /// SetServer popup.
        /// </summary>
        void CreateServerView()
        {
            StackLayout stackLayout = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness
                {
                    Top = 5,
                }
            };

            Label titleTextView = new Label();
            // No BindingContext override here, so "Server" is read from the view model, unlike the
            // translated label below it.
            titleTextView.SetBinding(Label.TextProperty, "Server");
            titleTextView.TextColor = Color.FromHex("#aab1b1");
            titleTextView.FontSize = 15;
            stackLayout.Children.Add(titleTextView);

			Label editDeptText = new Label();
			editDeptText.SetBinding(Label.TextProperty, "去修改");
			editDeptText.BindingContext = LanvivexTranslate.Main;
			editDeptText.FontSize = 15;
			editDeptText.TextColor = ViewHelper.GetMainColor();

			// The label sits in a padded wrapper and the tap gesture is attached to the wrapper,
			// so the padding (10 left, 5 right, 1 top and bottom) enlarges the tappable area.
			var backgroundView1 = new ContentView
			{
				Content = editDeptText,
				BackgroundColor = Color.Transparent,
				Padding = new Thickness
				{
					Left = 10,
					Right = 5,
					Top = 1,
					Bottom = 1,
				}
			};

			var gesture_6 = new TapGestureRecognizer();
			gesture_6.Tapped += ViewCoreHelper.SingleTapped(editDeptText, async (sender, e) =>
			{
				SetServer();
			});

			backgroundView1.GestureRecognizers.Add(gesture_6);
			stackLayout.Children.Add(backgroundView1);

            _mainLayout.Children.Add(stackLayout);
		}

        /// <summary>
        /// Builds a 300-wide popup holding a titled, framed Editor prefilled with the current
        /// server, and hands it to the view model's PopupView with a confirm callback.
        /// </summary>
        async void SetServer()
        {
            ContentView contentView = new ContentView();

            StackLayout stackLayout = new StackLayout();
            Label titleLabel = new Label();
            titleLabel.Text = LanvivexTranslate.Main.IP設置;
            titleLabel.TextColor = ViewHelper.GetFontColor();
            stackLayout.Children.Add(titleLabel);

            var entry = GetEditor();
            entry.Placeholder = LanvivexTranslate.Main.請輸入IP地址;
            // Because the editor is prefilled, confirming without editing submits the same server
            // again.
            entry.Text = _viewModel.Server;
            entry.HeightRequest = 70;
            entry.VerticalOptions = LayoutOptions.FillAndExpand;

            Frame feedbackFrame = new Frame()
            {
                HasShadow = false,
                BorderColor = ViewHelper.GetMainColor(),
                Padding = 5,
                Content = entry,
            };
            stackLayout.Children.Add(feedbackFrame);
            contentView.Content = stackLayout;
            contentView.WidthRequest = 300;
            await _viewModel.PopupView(new PopupViewOption
			{
				Component = contentView,
				OnConfirm = async () =>
				{
					// The trimmed text is written to Server before DoSetServer runs, so the view
					// model holds the new value even when DoSetServer returns false.
					_viewModel.Server = entry.Text.NullToStringEmpty().Trim();
					if (!await _viewModel.DoSetServer())
					{
						// When DoSetServer fails, the customer id section is forced visible
						// whatever IsDisplayCustId says.
						CustIdContent.IsVisible = true;
						return false;
					}
                    else
                    {
						// Visible when IsDisplayCustId has no value or IsTrue() holds; hidden only
						// when it has a value that is not true. MainPage.SetContentToLogin uses
						// the same rule.
						CustIdContent.IsVisible = !LanvivexAppProperties.IsDisplayCustId.HasValue || LanvivexAppProperties.IsDisplayCustId.IsTrue();
						return true;
					}
				}
			});
        }

		/// <summary>
		/// One gray serves both for captions and for entry placeholders, so the two always match.
		/// </summary>
		Color GetTitleColor()
		{
			return Color.FromHex("#9aa2a1");
		}

		Label GetTitleLabel()
		{
			return new Label()
			{
				TextColor = GetTitleColor(),
				FontSize = 15,
			};
		}

		Entry GetEntry()
		{
			Entry entry = ViewHelper.GetEntry("");
			entry.HorizontalOptions = LayoutOptions.FillAndExpand;
			entry.PlaceholderColor = GetTitleColor();
			return entry;
		}

		/// <summary>
		/// Only SetServer uses this editor; the no-border effect is there because the surrounding
		/// Frame draws the border.
		/// </summary>
		Editor GetEditor()
        {
			Editor editor = new Editor
			{
				TextColor = ViewHelper.GetFontColor(),
				FontSize = 15,
			};
			editor.Effects.Add(LanvivexEffect.GetNoBorderEffect());
			return editor;
		}

		/// <summary>
		/// Null until CreateCustIdView runs. It is public so MainPage can toggle the section's
		/// visibility.
		/// </summary>
		public StackLayout CustIdContent { get; set; }
		void CreateCustIdView()
		{
			CustIdContent = new StackLayout();
			CustIdContent.Spacing = 0;
			CustIdContent.Margin = new Thickness
			{
				Top = 30,
			};

			Label titleTextView = GetTitleLabel();
			titleTextView.SetBinding(Label.TextProperty, "客戶代號");
			titleTextView.BindingContext = LanvivexTranslate.Main;
			CustIdContent.Children.Add(titleTextView);


			Entry deptInputText = GetEntry();
			// The placeholder binds to the same CustId path, but the converter ignores that value
			// and returns the translation property named by its string; the path only makes the
			// placeholder re-evaluate when CustId changes.
			deptInputText.SetBinding(Entry.PlaceholderProperty, new Binding
			{
				Path = "CustId",
				Converter = new LocalizePlaceholderConverter("請輸入客戶代號"),
			});

			deptInputText.SetBinding(Entry.TextProperty, "CustId");
			CustIdContent.Children.Add(deptInputText);

			Frame lineFrame = ViewHelper.GetFrameLine();
			CustIdContent.Children.Add(lineFrame);

			_mainLayout.Children.Add(CustIdContent);
		}

		/// <summary>
		/// Adds the store id entry, with an arrow button that opens the store selector when
		/// IsStorePickUpable is true.
		/// </summary>
		void CreateDeptView()
		{
			StackLayout stackLayout = new StackLayout()
			{
				Spacing = 0,
				Margin = new Thickness
				{
					Top = 5,
				}
			};

			Label titleTextView = GetTitleLabel();
			titleTextView.SetBinding(Label.TextProperty, "門市代號");
			titleTextView.BindingContext = LanvivexTranslate.Main;
			stackLayout.Children.Add(titleTextView);
 
			StackLayout deptLayout = new StackLayout()
			{
				Orientation = StackOrientation.Horizontal,
			};

			Entry deptInputText = GetEntry();
			deptInputText.SetBinding(Entry.PlaceholderProperty, new Binding{
				Path = "LoginDeptId",
				Converter = new LocalizePlaceholderConverter("請輸入門市代號"),
			});
			deptInputText.SetBinding(Entry.TextProperty, "LoginDeptId");
			// Each focus calls GetWebPosLanvivexLoginStores(false) without awaiting it or using
			// anything it returns.
			deptInputText.Focused += OnDeptFocused;
			deptInputText.HorizontalOptions = LayoutOptions.FillAndExpand;
			deptLayout.Children.Add(deptInputText);

			var pushLayout = ViewHelper.GetPushArrowImageButton(new EventHandler(async (s, e) =>
            {
                await _viewModel.ShowSelectorStore();
            }));

			pushLayout.HeightRequest = 20;
			pushLayout.WidthRequest = 20;
			pushLayout.HorizontalOptions = LayoutOptions.End;
			pushLayout.Margin = new Thickness {
				Right = 20,
			};
			// No BindingContext override here, so IsStorePickUpable is read from the view model
			// and hides the arrow when it is false.
			pushLayout.SetBinding(IsVisibleProperty, "IsStorePickUpable");


			deptLayout.Children.Add(pushLayout);

			stackLayout.Children.Add(deptLayout);

			Frame lineFrame = ViewHelper.GetFrameLine();
			stackLayout.Children.Add(lineFrame);

			_mainLayout.Children.Add(stackLayout);
		}

        void OnDeptFocused(object sernder, FocusEventArgs args)
        {
            _viewModel.GetWebPosLanvivexLoginStores(false);
        }

        void CreateAccountView()
        {
            StackLayout stackLayout = new StackLayout()
            {
                Margin = new Thickness
                {
                    Top = 5,
                },
                Spacing = 0,
            };

            Label titleTextView = GetTitleLabel();
            titleTextView.SetBinding(Label.TextProperty, "帳號");
            titleTextView.BindingContext = LanvivexTranslate.Main;
            stackLayout.Children.Add(titleTextView);

            Entry entry = GetEntry();
            entry.SetBinding(Entry.PlaceholderProperty, new Binding
			{
                Path = "Account",
				Converter = new LocalizePlaceholderConverter("請輸入帳號"),
			});
            entry.SetBinding(Entry.TextProperty, "Account");
            stackLayout.Children.Add(entry);

            Frame lineFrame = ViewHelper.GetFrameLine();
            stackLayout.Children.Add(lineFrame); 

			_mainLayout.Children.Add(stackLayout);
        }

		void CreatePasswordView()
		{
			StackLayout stackLayout = new StackLayout()
			{
				Spacing = 0,
				Margin = new Thickness
                {
					Top = 5,
                }
			};

			Label titleTextView = GetTitleLabel();
			titleTextView.SetBinding(Label.TextProperty, "密碼");
			titleTextView.BindingContext = LanvivexTranslate.Main;
			stackLayout.Children.Add(titleTextView);


			StackLayout passwordLayout = new StackLayout()
			{
				Orientation = StackOrientation.Horizontal,
			};

			Entry passwordInputText = GetEntry();
			passwordInputText.SetBinding(Entry.PlaceholderProperty, new Binding
            {
                Path = "Password",
				Converter = new LocalizePlaceholderConverter("請輸入密碼"),
			});
			passwordInputText.SetBinding(Entry.TextProperty, "Password");
			// Masking starts from the stored IsShowPassword flag, and the checkbox below starts
			// from the same flag, so the two begin consistent: a stored true shows the text and
			// checks the box.
			passwordInputText.IsPassword = !LanvivexAppProperties.IsShowPassword;
			passwordInputText.HorizontalOptions = LayoutOptions.FillAndExpand;

			passwordLayout.Children.Add(passwordInputText);

			var lockWuiCheckBox = new WuiCheckBox("icon_psw.png", "icon_secrecy.png")
			{
				Checked = LanvivexAppProperties.IsShowPassword,
				image = {
					HeightRequest = 20,
					WidthRequest = 20,
					HorizontalOptions = LayoutOptions.End,
					Margin = new Thickness{
						Right = 15,
					}
				}
			};
			// e is the new checked state. Writing it back to LanvivexAppProperties means a
			// LoginView built later, such as by MainPage after the menu view is discarded, opens
			// with the same masking.
			lockWuiCheckBox.CheckedChanged += (s, e) =>
			{
				LanvivexAppProperties.IsShowPassword = e;
				passwordInputText.IsPassword = !e;
			};

			passwordLayout.Children.Add(lockWuiCheckBox);
			stackLayout.Children.Add(passwordLayout);

			Frame lineFrame = ViewHelper.GetFrameLine();
			stackLayout.Children.Add(lineFrame);

			_mainLayout.Children.Add(stackLayout);
		}

		/// <summary>
		/// Adds a label bound to the view model's LoginError, drawn in the error color.
		/// </summary>
		void CreateErrorView()
		{
            StackLayout stackLayout = new StackLayout()
            {
                Margin = new Thickness
                {
                    Top = 5,
                }
            };

            Label descriptionLabel = new Label();
            descriptionLabel.SetBinding(Label.TextProperty, "LoginError");
            descriptionLabel.TextColor = ViewHelper.GetErrorColor();
            stackLayout.Children.Add(descriptionLabel);

			_mainLayout.Children.Add(stackLayout);
		}

        /// <summary>
        /// Adds a full-width button with translated text; clicking it passes through
        /// ViewCoreHelper.SingleTapped and awaits DoLogin.
        /// </summary>
        void CreateLoginButtonView()
		{
			StackLayout stackLayout = new StackLayout()
			{
				Margin = new Thickness
				{
					Top = 10,
				}
			};

			Button loginButton = new Button();
			loginButton.SetBinding(Button.TextProperty, "登入");
			loginButton.BindingContext = LanvivexTranslate.Main;
			loginButton.FontSize = 17;
			loginButton.BackgroundColor = ViewHelper.GetMainColor();
			loginButton.TextColor = Color.White;
			loginButton.CornerRadius = 10;
            loginButton.Clicked += ViewCoreHelper.SingleTapped(loginButton, async (sender, e) =>
            {
                await _viewModel.DoLogin();
            });
			loginButton.HorizontalOptions = LayoutOptions.FillAndExpand;

			stackLayout.Children.Add(loginButton);
			_mainLayout.Children.Add(stackLayout);
		}
	}

    /// <summary>
    /// Placeholder converter that looks up a LanvivexTranslate.Main property by name through reflection.
    /// </summary>
    class LocalizePlaceholderConverter : IValueConverter
	{
		string FieldName { get; set; }
		/// <summary>
		/// fieldName must exactly match a public property on LanvivexTranslate.Main; otherwise
		/// GetProperty returns null and Convert throws.
		/// </summary>
		public LocalizePlaceholderConverter(string fieldName)
        {
			FieldName = fieldName;
        }

		/// <summary>
		/// Reflects on whatever LanvivexTranslate.Main is at call time. For example, FieldName
		/// "請輸入帳號" returns Main's 請輸入帳號 property; the bound value, target type, parameter and
		/// culture are all ignored.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
			return LanvivexTranslate.Main.GetType().GetProperty(FieldName).GetValue(LanvivexTranslate.Main);
        }

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value;
		}
	}
}
