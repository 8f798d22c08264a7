/*
 * Month calendar picker: a header of previous/next arrows around a year-month label sits above a
 * page area that shows either a 7×7 day grid or a scrollable year list. The day cells are built
 * once in the constructor and reused. Every change to the shown month or the selected date goes
 * through a property setter that calls Update, which relabels and recolours all 42 day cells.
 * Tapping the label switches between the grid and the year list; tapping a year keeps the month
 * and day and returns to the grid. The optional IsValidDate predicate greys out days and blocks
 * their selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class WuiDatePicker : ContentView
    {
        Label YearMonthLabel = null;
        View CalendarView = null;
        ContentView PageArea = null;
        private DateTime? selectedDate = null;
        private ListView YearListView = null;
        /// <summary>
        /// Day labels indexed [row - 1][col] for grid rows 1 to 6, six weeks of seven cells;
        /// BackgroundBoxes uses the same indexing, so both lists line up cell by cell.
        /// </summary>
        List<List<Label>> DateViews { get; set; }
        List<List<BoxView>> BackgroundBoxes { get; set; }
        List<DateTime> ValidDates { get; set; }
        /// <summary>
        /// Setting the selection redraws the grid through Update, so it can only be set once the
        /// views exist; the constructor writes the backing field instead.
        /// </summary>
        public DateTime? SelectedDate
        {
            get
            {
                return selectedDate;
            }
            set
            {
                selectedDate = value;
                Update();
            }
        }
        /// <summary>
        /// Scrolls the year list so the selected year, or the shown page's year when nothing is
        /// selected, sits in the middle; it runs at the end of every Update.
        /// </summary>
        private void CenterSelectedYear()
        {
            var scrollTo = SelectedDate == null ? CurrentPage.Year : SelectedDate.Value.Year;
            YearListView.ScrollTo(scrollTo, ScrollToPosition.Center, false);
        }
        /// <summary>
        /// Only the year and month of the shown page matter, because GetDayFromIndex and SameMonth
        /// ignore its day and time.
        /// </summary>
        private DateTime currentPage = DateTime.Now;
        /// <summary>
        /// Optional predicate; when it is null every date counts as valid. Days it rejects are
        /// drawn grey and cannot be selected.
        /// </summary>
        public Func<DateTime, bool> IsValidDate;
        private DateTime CurrentPage
        {
            get
            {
                return currentPage;
            }
            set
            {
                currentPage = value;
                Update();
            }
        }
        /// <summary>
        /// Years offered in the year list; the default is 100 years starting 50 before the current
        /// one, so current year Y gives Y-50 through Y+49.
        /// </summary>
        public List<int> YearListRange;
        /// <summary>
        /// ROWS includes the weekday header row, so the day grid holds ROWS - 1 = 6 weeks.
        /// </summary>
        const int ROWS = 7;
        const int COLS = 7;
        const double FONT_SIZE = 18;
        Style HeaderStyle;
        Style CellStyle;
        Command CellSelectCommand;
        /// <summary>
        /// defaultTime sets both the first page shown and the initial selection; null opens on
        /// today's month with nothing selected.
        /// </summary>
        public WuiDatePicker(DateTime? defaultTime, List<int> yearListRange = null, Func<DateTime, bool> isValidDate = null)
        {
            this.IsValidDate = isValidDate;
            // Shared handler for every day cell; its parameter is the boxed (row, col) tuple
            // attached in CreateEvent.
            CellSelectCommand = new Command((param) =>
            {
                var index = ((int, int))param;
                var row = index.Item1;
                var col = index.Item2;
                var day = GetDayFromIndex(row, col);
                // Taps on days the predicate rejects are ignored entirely.
                if (IsValidDate != null && !IsValidDate(day))
                {
                    return;
                }
                // Cells outside the shown month are blank and ignore taps rather than switching
                // months.
                if (SameMonth(day, CurrentPage))
                {
                    if (SelectedDate != null && SelectedDate.HasValue)
                    {
                        if (SameDay(day, SelectedDate.Value))
                        {
                            SelectedDate = null;
                            return;
                        }
                    }
                    // The chosen date is midnight of that day, because GetDayFromIndex builds it
                    // from the first of the month; tapping it again clears it above.
                    SelectedDate = day;
                }
            });
            YearListRange = yearListRange == null ? Enumerable.Range(DateTime.Now.Year - 50, 100).ToList() : yearListRange;
            PageArea = new ContentView() { HeightRequest = 260, WidthRequest = 300 };
            HeaderStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter() { Property = Label.TextColorProperty , Value = Color.FromHex("#1ec55b")},
                    new Setter() { Property = Label.FontSizeProperty , Value = FONT_SIZE},
                    new Setter() { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand},
                     new Setter { Property = Label.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand},
                }
            };
            CellStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter() { Property = Label.FontSizeProperty , Value = FONT_SIZE},
                    new Setter() { Property = Label.TextColorProperty , Value = Color.FromHex("#24373b")},
                    new Setter() { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand},
                    new Setter { Property = Label.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand},
                }
            };
            // Backing fields are written directly because the setters call Update, which
            // dereferences YearMonthLabel and cell lists that do not exist yet.
            currentPage = defaultTime == null ? DateTime.Now : defaultTime.Value;
            selectedDate = defaultTime;
            #region init view
            DateViews = new List<List<Label>>();
            BackgroundBoxes = new List<List<BoxView>>();
            // Loop starts at 1 to match grid rows, since row 0 holds the weekday headers; cells
            // are stored at index i - 1.
            for (int i = 1; i < ROWS; i++)
            {
                DateViews.Add(new List<Label>());
                BackgroundBoxes.Add(new List<BoxView>());
                for (int j = 0; j < COLS; j++)
                {
                    var box = new BoxView()
                    {
                        BackgroundColor = Color.White,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                    };
                    BackgroundBoxes[i - 1].Add(box);
                    // Placeholder text; Update overwrites it with the day number or a blank.
                    var lbl = new Label()
                    {
                        Style = CellStyle,
                        Text = j.ToString(),
                    };
                    if (i != 0)
                    {
                        CreateEvent(box, lbl, i, j);
                    }
                    DateViews[i - 1].Add(lbl);
                }

            }
            // YearMonthLabel is created here, and it and the cell lists must exist before
            // CreateCalendarView and the final Update run.
            var header = CreateYearMonthView();
            CalendarView = CreateCalendarView();
            YearListView = CreateYearListView();
            PageArea.Content = CalendarView;
            this.Content = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Children =
                {
                    header,
                    PageArea
                },
            };
            #endregion
            // First real paint of the labels and colours for the initial page.
            Update();
        }

        /// <summary>
        /// One row per year in YearListRange; selection mode None means taps only raise ItemTapped
        /// and no row stays highlighted.
        /// </summary>
        private ListView CreateYearListView()
        {
            var lv = new ListView() { SelectionMode = ListViewSelectionMode.None, WidthRequest = 240 };
            lv.ItemTemplate = new DataTemplate(() =>
            {
                Label nameLabel = new Label() { Style = CellStyle };
                //Set bindings  
                nameLabel.SetBinding(Label.TextProperty, ".");
                var view = new ViewCell() { View = nameLabel };
                return view;
            });
            lv.ItemsSource = YearListRange;
            lv.ItemTapped += Lv_ItemTapped;
            return lv;

        }


        /// <summary>
        /// Moves to the tapped year, keeping the selected month, day and time of day, or the page's
        /// month and day 1 when nothing is selected. The day is clamped to the target month's
        /// length, so a selected 29 February moved to a non-leap year becomes 28 February. If the
        /// predicate rejects the result, the selection is cleared.
        /// </summary>
        private void Lv_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var year = (int)e.Item;
            var month = SelectedDate == null ? CurrentPage.Month : SelectedDate.Value.Month;
            var _day = SelectedDate == null ? 1 : SelectedDate.Value.Day;
            var hour = SelectedDate == null ? 0 : SelectedDate.Value.Hour;
            var minute = SelectedDate == null ? 0 : SelectedDate.Value.Minute;
            var second = SelectedDate == null ? 0 : SelectedDate.Value.Second;
            var dayOfMotnth = DateTime.DaysInMonth(year, month);
            var date= new DateTime(year, month, dayOfMotnth <= _day ? dayOfMotnth : _day, hour, minute, second);
            if (IsValidDate != null && !IsValidDate(date))
            {
                SelectedDate = null;
            }
            else
            {
                SelectedDate = date;
            }
            // The page lands on the first of the month; both setters redraw, and the area then
            // switches back to the calendar.
            CurrentPage = new DateTime(year, month, 1);
            PageArea.Content = CalendarView;
        }



        /// <summary>
        /// Header row: the arrows step the page one month back or forward, and tapping the middle
        /// label toggles the page area between the calendar and the year list.
        /// </summary>
        private StackLayout CreateYearMonthView()
        {
            var preBtn = new Label { Text = "◀", TextColor = Color.FromHex("#9AA2A1"), HorizontalOptions = LayoutOptions.Start, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center, WidthRequest = 64, HeightRequest = 32, Margin = new Thickness(12, 10, 10, 10) };
            var afterBtn = new Label { Text = "▶", TextColor = Color.FromHex("#9AA2A1"), HorizontalOptions = LayoutOptions.End, HorizontalTextAlignment = TextAlignment.End, VerticalTextAlignment = TextAlignment.Center, WidthRequest = 64, HeightRequest = 32, Margin = new Thickness(10, 10, 12, 10) };
            preBtn.OnTapped(Left_Clicked);
            afterBtn.OnTapped(Right_Clicked);
            YearMonthLabel = new Label { Style = CellStyle };
            YearMonthLabel.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    // The toggle compares against the current content; the list is re-centred on
                    // each toggle so it opens at the selected year.
                    PageArea.Content = PageArea.Content == YearListView ? CalendarView : YearListView;
                    CenterSelectedYear();
                })
            });
            var reValue = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    preBtn,
                    YearMonthLabel,
                    afterBtn,
                }
            };
            return reValue;
        }

        /// <summary>
        /// Paging changes only the shown month; the selection is kept and is highlighted only while
        /// its month is on screen.
        /// </summary>
        async System.Threading.Tasks.Task Right_Clicked(object sender, System.EventArgs e)
        {
            CurrentPage = CurrentPage.AddMonths(1);
        }

        async System.Threading.Tasks.Task Left_Clicked(object sender, System.EventArgs e)
        {
            CurrentPage = CurrentPage.AddMonths(-1);
        }

        /// <summary>
        /// Fixed-size grid of 7 rows of FONT_SIZE + 18 = 36 units and 7 columns of FONT_SIZE + 25 =
        /// 43 units. Row 0 holds weekday headers starting from Sunday, matching DayOfWeek where
        /// Sunday is 0, which GetDayFromIndex relies on.
        /// </summary>
        private Grid CreateCalendarView()
        {
            var grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
            };
            for (int i = 0; i < ROWS; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition() { Height = FONT_SIZE + 18 });
            }
            for (int i = 0; i < COLS; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = FONT_SIZE + 25 });
            }
            grid.Children.Add(new Label() { Text = "日", Style = HeaderStyle }, 0, 0);
            grid.Children.Add(new Label() { Text = "一", Style = HeaderStyle }, 1, 0);
            grid.Children.Add(new Label() { Text = "二", Style = HeaderStyle }, 2, 0);
            grid.Children.Add(new Label() { Text = "三", Style = HeaderStyle }, 3, 0);
            grid.Children.Add(new Label() { Text = "四", Style = HeaderStyle }, 4, 0);
            grid.Children.Add(new Label() { Text = "五", Style = HeaderStyle }, 5, 0);
            grid.Children.Add(new Label() { Text = "六", Style = HeaderStyle }, 6, 0);
            for (int i = 1; i < ROWS; i++)
            {
                for (int j = 0; j < COLS; j++)
                {
                    // The box is added before the label so the label draws on top of its
                    // background.
                    grid.Children.Add(BackgroundBoxes[i - 1][j], j, i);
                    grid.Children.Add(DateViews[i - 1][j], j, i);
                }
            }
            return grid;
        }

        /// <summary>
        /// Redraws the header text and every day cell from CurrentPage, SelectedDate, IsValidDate
        /// and today's date. Each cell follows this precedence: a day rejected by the predicate
        /// gets grey text on white; the selected day within the shown month gets white text on
        /// green; any other day gets red text for today or dark text otherwise, on the default
        /// colour.
        /// </summary>
        void Update()
        {
            YearMonthLabel.Text = CurrentPage.ToString("yyyy-MM");
            for (int row = 1; row < ROWS; row++)
            {
                for (int col = 0; col < COLS; col++)
                {
                    var day = GetDayFromIndex(row, col);
                    var lbl = DateViews[row - 1][col];
                    var box = BackgroundBoxes[row - 1][col];
                    // Days from adjacent months keep their cell but show no text.
                    lbl.Text = !SameMonth(day, CurrentPage) ? "" : day.Day.ToString();
                    if (IsValidDate != null && !IsValidDate(day))
                    {
                        lbl.TextColor = Color.FromHex("#9AA2A1");
                        box.Color = Color.White;
                    }
                    else
                    {
                        if (SameDay(day, DateTime.Today))
                        {
                            lbl.TextColor = Color.Red;
                        }
                        else
                        {
                            lbl.TextColor = Color.FromHex("#24373b");
                        }
                        if (SelectedDate != null && SelectedDate.HasValue)
                        {
                            if (SameMonth(day,currentPage))
                            {
                                if (SameDay(day, SelectedDate.Value))
                                {
                                    box.Color = Color.FromHex("#1ec55b");
                                    lbl.TextColor = Color.White;
                                    // continue skips the reset to the default box colour below.
                                    continue;
                                }
                            }
                        }
                        box.Color = Color.Default;
                    }
                }
            }
            CenterSelectedYear();
        }

        /// <summary>
        /// Maps a grid cell to a date by offsetting from the first of the shown month by that day's
        /// weekday. For a month whose 1st is a Wednesday (DayOfWeek 3): row 1, col 0 gives index 0,
        /// which is 3 days before the 1st; row 1, col 3 gives the 1st; row 6, col 6 gives index 41,
        /// which is 38 days after the 1st, in the next month.
        /// </summary>
        private DateTime GetDayFromIndex(int row, int col)
        {
            int columnIndex = (row - 1) * COLS + col;
            int days = columnIndex - (int)(new DateTime(CurrentPage.Year, CurrentPage.Month, 1)).DayOfWeek;
            var day = new DateTime(CurrentPage.Year, CurrentPage.Month, 1).AddDays(days);
            return day;
        }
        /// <summary>
        /// Year-and-month match, used to tell cells of the shown month from spill-over days.
        /// </summary>
        private bool SameMonth(DateTime t1, DateTime t2)
        {
            return t1.Year == t2.Year && t1.Month == t2.Month;
        }
        /// <summary>
        /// Compares calendar parts only, so a selected date that carries a time of day still
        /// matches its midnight cell.
        /// </summary>
        private bool SameDay(DateTime t1, DateTime t2)
        {
            return t1.Year == t2.Year && t1.Month == t2.Month && t1.Day == t2.Day;
        }
        /// <summary>
        /// One recognizer is shared by the label and its box, so tapping either one selects the
        /// same cell.
        /// </summary>
        private void CreateEvent(BoxView box, Label lbl, int row, int col)
        {
            var click = new TapGestureRecognizer()
            {
                Command = CellSelectCommand,
                CommandParameter = (row, col),
            };
            lbl.GestureRecognizers.Add(click);
            box.GestureRecognizers.Add(click);
        }
    }
}
