/*
 * View model for one research record. On load it downloads PDF reports through the service, writes
 * them to temp files and exposes their paths for the viewers, then fetches research details to
 * fill the rows of the indexes table. Three tab flags are derived from SelectedTabIndex, so
 * setting the index is how tabs switch here. Commands show the loaded comment in an alert and
 * share one or both downloaded PDFs. The row classes after the view model are plain data holders,
 * told apart by type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Xamarin.Essentials;
using Xamarin.Forms;
using BralaNo.Domain;
using BralaNo.Exceptions;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using BralaNo.UI.Controls;

namespace BralaNo.UI.ViewModels
{

    public class ResearchViewModel : MyViewModel
    {

        /// <summary>
        /// Rows are appended in display order by LoadResearchDetail.
        /// </summary>
        public ObservableCollection<RowItem> IndexesRows { get; } = new ObservableCollection<RowItem>();

        private readonly INavigator2 _navigator;
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;
        /// <summary>
        /// The research being shown. Its Examination.Cardiogram supplies the Id and EcgId used for
        /// every download, and HasAnalytics decides how much is loaded.
        /// </summary>
        private readonly PatientResearchesViewModel.ResearchItem _researchItem;
        private string _comment;
        private string _pdfSource;
        private string _pdfEcgSource;
        private int _selectedTabIndex;
        private bool _showEcgTab;
        private bool _showReportTab;
        private bool _showIndexesTab;
        private bool _isEkgOnly;
        private bool _isHorizontal;

        public ResearchViewModel(INavigator2 navigator,
                                 IUserDialogs dialogs,
                                 IDorraViaService api,
                                 PatientResearchesViewModel.ResearchItem researchItem)
        {
            _navigator = navigator;
            _dialogs = dialogs;
            _api = api;
            _researchItem = researchItem;
            // The title is the research date, formatted with a localized format string.
            Title = string.Format(AppStrings.Format_DateTime, _researchItem.Date);
            // Crop margins handed to the PDF viewers. The ECG report uses different margins than
            // the main report.
            PdfBounds = new CropBounds(40, 40, 0, 0);
            PdfEcgBounds = new CropBounds(28.5f, 28.5f, 60, 60);
        }

        /// <summary>
        /// Recomputed from the device orientation on load and on every size allocation, so it
        /// follows rotation.
        /// </summary>
        public bool IsHorizontal
        {
            get => _isHorizontal;
            set => SetProperty(ref _isHorizontal, value);
        }

        public CropBounds PdfBounds { get; set; }
        public CropBounds PdfEcgBounds { get; set; }

        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set
            {
                // The index is stored first and then all three flags are recomputed, so exactly
                // one flag is true for 0, 1 or 2, and all are false for any other value. For
                // example, 2 makes ShowIndexesTab true and the other two false.
                SetProperty(ref _selectedTabIndex, value);
                ShowEcgTab = _selectedTabIndex == 0;
                ShowReportTab = _selectedTabIndex == 1;
                ShowIndexesTab = _selectedTabIndex == 2;
            }
        }

        public bool ShowEcgTab
        {
            get => _showEcgTab;
            set => SetProperty(ref _showEcgTab, value);
        }

        public bool ShowReportTab
        {
            get => _showReportTab;
            set => SetProperty(ref _showReportTab, value);
        }

        public bool ShowIndexesTab
        {
            get => _showIndexesTab;
            set => SetProperty(ref _showIndexesTab, value);
        }

        /// <summary>
        /// Set true only when the cardiogram has no analytics, in which case only the ECG report is
        /// loaded.
        /// </summary>
        public bool IsEkgOnly
        {
            get => _isEkgOnly;
            set => SetProperty(ref _isEkgOnly, value);
        }

        public string Comment
        {
            get => _comment;
            set => SetProperty(ref _comment, value);
        }

        public string PdfSource
        {
            get => _pdfSource;
            set => SetProperty(ref _pdfSource, value);
        }

        public string PdfEcgSource
        {
            get => _pdfEcgSource;
            set => SetProperty(ref _pdfEcgSource, value);
        }

        /// <summary>
        /// Each read of the property creates a new Command. It shows Comment, which stays null
        /// unless LoadResearchDetail has run.
        /// </summary>
        public ICommand CommentCommand => new Command(async (a) => { await  _dialogs.AlertAsync(new AlertConfig() {Title = AppStrings.Reserch_CommentDialog_Title, Message = Comment}); });

        /// <summary>
        /// Offers three choices and compares the returned label with the same localized strings.
        /// Any result other than cancel, report or ECG falls through to the else branch and adds
        /// both files.
        /// </summary>
        public ICommand ShareCommand => new Command(async (a) =>
        {
            var files = new List<ShareFile>();
            var actionResult = await _dialogs.ActionSheetAsync(null, AppStrings.Dialog_Cancel, null, null, AppStrings.ShareReport_Report, AppStrings.ShareReport_ECG, AppStrings.ShareReport_ReportAndECG);
            if (actionResult == AppStrings.Dialog_Cancel)
            {
                return;
            }

            if (actionResult == AppStrings.ShareReport_Report)
            {
                // A report that has not been downloaded has a null path and is skipped.
                if (!string.IsNullOrEmpty(PdfSource))
                {
                    files.Add(new ShareFile(PdfSource));
                }
            }
            else if (actionResult == AppStrings.ShareReport_ECG)
            {
                if (!string.IsNullOrEmpty(PdfEcgSource))
                {
                    files.Add(new ShareFile(PdfEcgSource));
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(PdfSource))
                {
                    files.Add(new ShareFile(PdfSource));
                }

                if (!string.IsNullOrEmpty(PdfEcgSource))
                {
                    files.Add(new ShareFile(PdfEcgSource));
                }
            }

            // When no path is available, nothing is shared and no message is shown.
            if (!files.Any())
            {
                return;
            }

            await Share.RequestAsync(new ShareMultipleFilesRequest()
            {
                Title = AppStrings.ShareReport,
                Files = files
            });
        });


        public override async Task OnLoadAsync()
        {
            IsHorizontal = DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape;
            // Passes through tab 1 and waits 10 ms before settling on tab 0, so the tab flags
            // change twice before any download begins.
            SelectedTabIndex = 1;
            await Task.Delay(10);
            SelectedTabIndex = 0;
            try
            {
                // With analytics, the ECG report, the main report and the details load one after
                // another. An exception stops the remaining loads and is shown as a toast.
                if (_researchItem.Examination.Cardiogram.HasAnalytics)
                {
                    await LoadPdfEcgReport();
                    await LoadPdfReport();
                    await LoadResearchDetail();
                }
                else
                {
                    // Without analytics, only the ECG PDF is fetched and the view stays on tab 0.
                    await LoadPdfEcgReport();
                    IsEkgOnly = true;
                    SelectedTabIndex = 0;
                }
            }
            catch (Exception e)
            {
                await ExceptionsHandler.ShowToastWithExceptionAsync(e, _dialogs);
            }
        }

        public override void OnSizeAllocated(double width, double height)
        {
            IsHorizontal = DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape;
        }

        /// <summary>
        /// Writes to a fixed temp file name, so each load overwrites the previous file. PdfSource
        /// is set only after the write returns.
        /// </summary>
        private async Task LoadPdfReport()
        {
            var report = await _api.PdfReportPatientAsync(_researchItem.Examination.Cardiogram.Id);
            var fileName = Path.Combine(Path.GetTempPath(), "tmp-dm.pdf");
            File.WriteAllBytes(fileName, report);
            PdfSource = fileName;
        }

        private async Task LoadPdfEcgReport()
        {
            // Uses the same service call as the main report but with EcgId, and saves under a
            // separate fixed name so the two files do not overwrite each other.
            var report = await _api.PdfReportPatientAsync(_researchItem.Examination.Cardiogram.EcgId);
            var fileName = Path.Combine(Path.GetTempPath(), "tmp-ecg.pdf");
            File.WriteAllBytes(fileName, report);
            PdfEcgSource = fileName;
        }

        /// <summary>
        /// Builds the table in order: a title, a five-column header and four index rows, each
        /// colored from its value. Then, if DetailedCode splits into exactly nine dash-separated
        /// parts, it adds a second title, a subtitle and one row per part. For example, a code with
        /// eight dashes gives nine parts and nine more rows; a null code or any other count stops
        /// after the first section.
        /// </summary>
        private async Task LoadResearchDetail()
        {
            var detail = await _api.GetResearchDetailAsync(_researchItem.Examination.Cardiogram.Id);
            Comment = detail.Comment;

            IndexesRows.Add(new HeaderRowItem(AppStrings.Research_IndexesTableTitle1));
            IndexesRows.Add(new Header5RowItem(AppStrings.Research_IndexesTableSubtitle1_1, AppStrings.Research_IndexesTableSubtitle1_2, AppStrings.Research_IndexesTableSubtitle1_3, AppStrings.Research_IndexesTableSubtitle1_4, AppStrings.Research_IndexesTableSubtitle1_5));
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableMiocard, detail.Myocardium.ToString(), "< 14", "14 – 36", "> 37",
                Domain.ValueConverter.GetColorByValueType(Domain.ValueConverter.ValueType.Miocardium, detail.Myocardium)));
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableRhythm, detail.Rhythm.ToString(), "< 50", "50 – 79", " > 79",
                Domain.ValueConverter.GetColorByValueType(Domain.ValueConverter.ValueType.Rhythm, detail.Rhythm)));
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableTAlternation, detail.MaxAlt.ToString(), "< 12", "12 – 20", "> 20",
                Domain.ValueConverter.GetColorByValueType(Domain.ValueConverter.ValueType.Talternation, detail.MaxAlt)));
            // GetIndexOfES is called twice, once for the displayed text and once for the color.
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableIndexElectrical, detail.GetIndexOfES().ToString(), "1", "2 " + AppStrings.or + " 4", "3 " + AppStrings.or + " 5",
                Domain.ValueConverter.GetColorByIndexOfEs(detail.GetIndexOfES())));

            if (detail.DetailedCode == null) return;
            var codes = detail.DetailedCode.Split('-');
            if (codes.Length != 9) return;
            IndexesRows.Add(new HeaderRowItem(AppStrings.Research_IndexesTableTitle2));
            IndexesRows.Add(new Count1RowItem(AppStrings.Research_IndexesTableTitle2Subtitle));

            // Each part is shown as raw text and colored by GetColorByDetailCode for its group,
            // matching codes[0] through codes[8] to G1 through G9 in order.
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableG1, codes[0], "0, S, L, 1 – 5", "6 – 11", "> 11",
                Domain.ValueConverter.GetColorByDetailCode(Domain.ValueConverter.ValueType.G1, codes[0])));
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableG2, codes[1], "0, S, L, 1 – 3", "4 – 6", "> 6",
                Domain.ValueConverter.GetColorByDetailCode(Domain.ValueConverter.ValueType.G2, codes[1])));
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableG3, codes[2], "0, S, L", "1 – 6", "> 6",
                Domain.ValueConverter.GetColorByDetailCode(Domain.ValueConverter.ValueType.G3, codes[2])));
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableG4, codes[3], "0, S, L", "1 – 6", "> 6",
                Domain.ValueConverter.GetColorByDetailCode(Domain.ValueConverter.ValueType.G4, codes[3])));
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableG5, codes[4], "0, S, L", "1", "> 1",
                Domain.ValueConverter.GetColorByDetailCode(Domain.ValueConverter.ValueType.G5, codes[4])));
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableG6, codes[5], "0, S, L", "1 – 6", "> 6",
                Domain.ValueConverter.GetColorByDetailCode(Domain.ValueConverter.ValueType.G6, codes[5])));
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableG7, codes[6], "0, S, L", "1 – 3", "> 3",
                Domain.ValueConverter.GetColorByDetailCode(Domain.ValueConverter.ValueType.G7, codes[6])));
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableG8, codes[7], "0, S, L", "–", "> 0",
                Domain.ValueConverter.GetColorByDetailCode(Domain.ValueConverter.ValueType.G8, codes[7])));
            IndexesRows.Add(new Count5RowItem(AppStrings.Research_IndexesTableG9, codes[8], "0, S, L, 1 – 3", "4 – 6", "> 6",
                Domain.ValueConverter.GetColorByDetailCode(Domain.ValueConverter.ValueType.G9, codes[8])));
        }
    }

    /// <summary>
    /// Empty base type so IndexesRows can hold the different row kinds in one collection.
    /// </summary>
    public class RowItem
    {

    }

    public class HeaderRowItem : RowItem
    {
        public string Title { get; set; }

        public HeaderRowItem(string title)
        {
            Title = title;
        }
    }

    public class Header5RowItem : RowItem
    {
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }

        public Header5RowItem(string text1, string text2, string text3, string text4, string text5)
        {
            Text1 = text1;
            Text2 = text2;
            Text3 = text3;
            Text4 = text4;
            Text5 = text5;
        }
    }

    public class Count1RowItem : RowItem
    {
        public string Title { get; set; }

        public Count1RowItem(string title)
        {
            Title = title;
        }
    }

    /// <summary>
    /// Only the second column carries a color; LoadResearchDetail places the measured value in that
    /// column.
    /// </summary>
    public class Count5RowItem : RowItem
    {
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public Color Color2 { get; set; }

        public Count5RowItem(string text1, string text2, string text3, string text4, string text5, Color color2)
        {
            Text1 = text1;
            Text2 = text2;
            Text3 = text3;
            Text4 = text4;
            Text5 = text5;
            Color2 = color2;
        }
    }
}
