/*
 * Static helpers for the reporting UI: they pass wait-form calls on to
 * CustomControls.WaitFormManager, build the field names a dataset offers by reflecting over its
 * entity type and then pruning and relabelling them from the filter change-field table, and load,
 * retitle, add cover pages to and preview XtraReport layouts. Field lists flow BuildFieldsList →
 * ProcessResultDatasetList → RemoveFields, and BuildFieldItems turns such a list into sorted Item
 * entries. The favorites section fills a TileGroup with one tile per favorite from the reporting
 * service, keeps the favorite in each tile's Tag and reads that Tag back when the tile is clicked.
 * The class has no fields; wait-form state lives in WaitFormManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using ReportEntities;
using ReportEntities.Reports;
using Entities;
using ReportLayouts.Common_Classes;
using ReportLayouts;
using Reports.Filters.Classes;
using Reports.Letters.Classes;
using Reports.Shared.Forms;
using SystemShared;
using CustomControls;

namespace Reports.Shared.Classes
{
		public static class DisplayMethods
		{
				#region Properties

				/// <summary>
				/// Write-only in effect: assigning hands the manager to
				/// WaitFormManager.SetUpManager, and the getter returns null whatever was assigned,
				/// so the manager can't be read back from here.
				/// </summary>
				public static SplashScreenManager SplashScreenManager
				{
						set
						{
								CustomControls.WaitFormManager.SetUpManager(value);
						}
						get
						{
								return null;
						}
				}

				#endregion Properties

				#region WaitForm Methods

				/// <summary>
				/// The wait form is shown in AboveParent mode, so it stays on top of its parent
				/// form; pair each call with CloseWaitForm.
				/// </summary>
				public static void ShowWaitForm(string description)
				{
						CustomControls.WaitFormManager.ShowWaitForm(description,DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);
				}

				public static void CloseWaitForm()
				{
						CustomControls.WaitFormManager.CloseWaitForm();
				}

				#endregion WaitForm Methods

				#region BuildList Methods

				/// <summary>
				/// Collects the names of the public instance properties of datasetType. A property
				/// is skipped when its type has no namespace, when that namespace contains
				/// "System.Data", or when it is named ChangeTracker. The list keeps the order that
				/// GetProperties returns.
				/// </summary>
				public static List<string> ProcessResultDatasetList(Type datasetType)
				{
						var listFields = new List<string>();

						foreach (PropertyInfo prop in datasetType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
						{
								// Namespace is checked for null first because Contains would throw
								// on a null namespace.
								if (prop.PropertyType.Namespace != null && !prop.PropertyType.Namespace.Contains("System.Data") && prop.Name != "ChangeTracker")
								{
										listFields.Add(prop.Name);
								}
						}

						return listFields;
				}

				/// <summary>
				/// Edits listFields in place and returns nothing. Each change field whose Action is
				/// "Remove" drops its FieldName, and letter datasets then also lose the names from
				/// BuildLetterRemoveFields. List.Remove takes out only the first match and does
				/// nothing when the name is absent, so a duplicate name would keep one copy.
				/// </summary>
				public static void RemoveFields(List<string> listFields,string dataset)
				{
						var listChangeFields = FilterMethods.ReturnFilterChangeFields(dataset);
						foreach (ReportCustomField changeField in listChangeFields)
						{
								if (changeField.Action == "Remove")
								{
										listFields.Remove(changeField.FieldName);
								}
						}

						if (LetterMethods.IsLetterDataset(dataset))
						{
								List<string> removeFields = LetterMethods.BuildLetterRemoveFields();
								foreach (string removeField in removeFields)
								{
										listFields.Remove(removeField);
								}
						}
				}

				/// <summary>
				/// Wraps each field name in an Item whose Description starts as the name, then
				/// relabels or drops items from the dataset's change fields, rewrites the "Field"
				/// columns of three datasets as Additional labels, and sorts. With
				/// excludeExtraFields, NetCommissionAmount, AgencyCommissionAmount and any name
				/// containing "Formatted" never become items.
				/// </summary>
				public static List<Item> BuildFieldItems(List<string> listFields,string datasetCode,bool excludeExtraFields = false,bool includeExtendedFields = false)
				{
						var result = new List<Item>();

						foreach (string field in listFields)
						{
								if (excludeExtraFields && (field == "NetCommissionAmount" || field == "AgencyCommissionAmount" || field.Contains("Formatted")))
								{
										continue;
								}

								result.Add(new Item(field,field));
						}
						var listChangeFields = FilterMethods.ReturnFilterChangeFields(datasetCode);
						foreach (ReportCustomField changeField in listChangeFields)
						{
								// Matching is against the current Description, so once one change
								// field has relabelled an item, a later change field naming the
								// original field no longer finds it.
								Item item = result.Where(f => f.Description == changeField.FieldName).FirstOrDefault();
								// A "Remove" entry normally deletes the item, but when
								// includeExtendedFields is set and the entry is a letter field,
								// the item stays and only takes the new Description. Any other
								// action just relabels a matching item.
								if (changeField.Action == "Remove" && item != null)
								{
										if (includeExtendedFields && changeField.IsLetter)
										{
												item.Description = changeField.Description;
										}
										else
										{
												result.Remove(item);
										}
								}
								else if (item != null)
								{
										item.Description = changeField.Description;
								}
						}

						// For CUSRR, CONRR and CSPRR, each item whose Description contains "Field"
						// is looked up with ReturnAdditionalDescription. An empty result drops the
						// item. Otherwise CONRR gets "Customer Additional - {desc}" and the other
						// two get "Additional - {desc}"; for example desc "Region" becomes
						// "Additional - Region".
						if (datasetCode == "CUSRR" || datasetCode == "CONRR" || datasetCode == "CSPRR")
						{
								// Removals are gathered first and applied after the loop, because
								// removing from result while the Where query is still enumerating
								// it would throw InvalidOperationException.
								var toDelete = new List<Item>();
								foreach (Item item in result.Where(r => r.Description.Contains("Field")))
								{
										string desc = UtilityMethods.ReturnAdditionalDescription(item.Description);
										if (string.IsNullOrEmpty(desc))
										{
												toDelete.Add(item);
										}
										else if (datasetCode == "CONRR")
										{
												item.Description = string.Format("Customer Additional - {0}",desc);
										}
										else
										{
												item.Description = string.Format("Additional - {0}",desc);
										}
								}
								foreach (Item item in toDelete)
								{
										result.Remove(item);
								}
						}

						// Sorts with Item's own default comparison, so the order the caller sees
						// depends on that type rather than on the order of listFields.
						result.Sort();
						return result;
				}

				/// <summary>
				/// Resolves the result code to its dataset and entity type, reflects the raw field
				/// names, and prunes them with RemoveFields unless keepFields asks for the
				/// unfiltered reflection list.
				/// </summary>
				public static List<string> BuildFieldsList(string resultCode,bool keepFields = false)
				{
						ReportDatasetCode dataset = UtilityMethods.GetDatasetCode(resultCode);
						Type t = UtilityMethods.GetTypeFromDatasetCode(dataset);
						List<string> listFields = ProcessResultDatasetList(t);
						if (!keepFields)
						{
								RemoveFields(listFields,resultCode);
						}

						return listFields;
				}

				#endregion BuildList Methods

				#region Other Methods

				/// <summary>
				/// The scan compares the columnName column and keeps the last
				/// matching row. Returns -1 when the grid has no ColumnView or nothing matches; a
				/// null cell value throws on Equals.
				/// </summary>
				public static int FindRow(GridControl grid,string columnName,object value)
				{
						int result = -1;   //Default when not found
						ColumnView view = grid.MainView as ColumnView;

						if (view == null)
						{
								return result;
						}

						for (int i = 0; i < view.RowCount; i++)
						{
								if (view.GetRowCellValue(i,columnName).Equals(value))
								{
										result = i;
								}
						}

						return result;
				}

				#endregion Other Methods

				#region Report Methods

				/// <summary>
				/// Creates a layout by name from the ReportLayouts assembly through its
				/// parameterless constructor; for example "SalesSummary" resolves the type
				/// "ReportLayouts.SalesSummary". If that type isn't found, GetType returns null and
				/// CreateInstance throws. A type that isn't an XtraReport comes back as null from
				/// the as cast.
				/// </summary>
				public static XtraReport ReturnReport(string reportName)
				{
						Assembly asm = Assembly.Load("ReportLayouts");
						object report = Activator.CreateInstance(asm.GetType(String.Format("{0}.{1}","ReportLayouts",reportName)));
						return report as XtraReport;
				}

				public static XtraReport CreateReportCoverPage(string title,string user,string parameters = "")
				{
						ReportCoverPage coverPage = new ReportCoverPage();
						coverPage.SetUpReport(title,user,parameters);
						return coverPage;
				}

				/// <summary>
				/// Runs the title, cover-page and preview steps in that order, so a cover page
				/// shows the title as changed by the first two steps. The two title options apply
				/// only to layouts that implement IReportLayout.
				/// </summary>
				public static void DisplayReport(XtraReport report,bool includeCoverPage,bool customizeTitle,bool nameAsTitle,Report reportRecord = null,string parameters = "",bool accounting = false)
				{
						if (customizeTitle && report is IReportLayout)
						{
								var layout = report as IReportLayout;
								// The dialog's proposed title is the record's DisplayName when
								// there is one; otherwise it is the layout's current title.
								string newTitle = (reportRecord == null || string.IsNullOrEmpty(reportRecord.DisplayName)) ? layout.TitleLabelText : reportRecord.DisplayName;
								using (var customizeTitleForm = new CustomizeReportTitleForm(layout.TitleLabelText,newTitle))
								{
										if (customizeTitleForm.ShowDialog() == DialogResult.OK)
										{
												layout.TitleLabelText = customizeTitleForm.TitleText;
										}
								}
						}
						if (nameAsTitle && report is IReportLayout)
						{
								bool newReport = false;
								// A caller's record with an empty DisplayName gets the form's
								// TitleText written into it, and that change stays on the caller's
								// object. When no record was passed, a temporary Report holds the
								// name and is set back to null afterwards, so the preview below
								// still receives no record.
								if (reportRecord == null || string.IsNullOrEmpty(reportRecord.DisplayName))
								{
										var form = new CustomizeReportTitleForm((report as IReportLayout).TitleLabelText,"");
										if (reportRecord == null)
										{
												reportRecord = new Report();
												newReport = true;
										}
										reportRecord.DisplayName = form.TitleText;
								}
								(report as IReportLayout).TitleLabelText = reportRecord.DisplayName;
								if (newReport)
								{
										reportRecord = null;
								}
						}
						if (includeCoverPage)
						{
								string title = string.Empty;
								if (report is IReportLayout)
								{
										title = (report as IReportLayout).TitleLabelText;
								}
								XtraReport coverPage = CreateReportCoverPage(title,SystemGlobals.User.DisplayName,parameters);
								// Pages exist only after CreateDocument, so both documents are
								// generated before the cover's pages are inserted at index 0,
								// ahead of the report's own pages.
								report.CreateDocument();
								coverPage.CreateDocument();
								for (int i = 0; i < coverPage.Pages.Count; i++)
								{
										report.Pages.Insert(0,coverPage.Pages[i]);
								}
								report.PrintingSystem.ContinuousPageNumbering = false;
						}

						// A non-null record must have a CategoryUID, because .Value throws
						// InvalidOperationException when it is null.
						var preview = (reportRecord == null ? new ReportPreview(accounting) : new ReportPreview(reportRecord.CategoryUID.Value,accounting));

						preview.CurrentReport = report;
						preview.ReportRecord = reportRecord;
						preview.ShowPreview();
				}

				/// <summary>
				/// Despite the name order, the cover's pages are added after the report's last
				/// page, and the same report instance is returned. As in DisplayReport, both
				/// documents are generated first so that their Pages collections are filled.
				/// </summary>
				public static XtraReport AppendCoverPageToReport(XtraReport coverPage,XtraReport report)
				{
						report.CreateDocument();
						coverPage.CreateDocument();
						for (int i = 0; i < coverPage.Pages.Count; i++)
						{
								report.Pages.Add(coverPage.Pages[i]);
						}
						return report;
				}

				/// <summary>
				/// Only a non-empty title changes the layout's TitleLabelText; an empty title
				/// leaves the existing title in place.
				/// </summary>
				public static void SetUpReport(IReportLayout report,string parameters = "",string title = "")
				{
						if (!string.IsNullOrEmpty(title))
						{
								report.TitleLabelText = title;
						}
				}

				/// <summary>
				/// Loads the named layout, binds it to the summary datasource for the same name,
				/// and previews it in non-accounting mode with no report record.
				/// </summary>
				public static void DisplaySummaryReport(string reportName)
				{
						var report = ReturnReport(reportName);
						report.DataSource = DatasourceMethods.ReturnSummaryReportDatasource(reportName);
						var preview = new ReportPreview(false)
						{
								CurrentReport = report
						};
						preview.ShowPreview();
				}

				#endregion Report Methods

				#region Favorite Methods

				/// <summary>
				/// Rebuilds the tile group from the favorites the reporting service returns for
				/// userUID, with a wait form up for the whole run. Items are cleared first, so
				/// calling again replaces the tiles instead of adding to them. The group caption is
				/// set only when at least one tile was added; otherwise it is cleared.
				/// </summary>
				public static void SetUpFavoriteTiles(Guid userUID,TileGroup tileGroup,bool userGroup = true)
				{
						WaitFormManager.ShowWaitForm(string.Format("Setting Up {0} Tiles",(userGroup ? "User" : "Agency")),DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);
						var list = Proxies.ProxyManager.ReportingServiceProxy.ReturnReportFavoritesView(userUID);
						tileGroup.Items.Clear();

						foreach (ReportFavoritesView favorite in list)
						{
								var item = new TileItem();
								item.ItemSize = TileItemSize.Wide;
								// The favorite kept in Tag is what FavoriteItemClickMethod reads
								// to find which report to run.
								item.Tag = favorite;
								item.ItemClick += FavoriteItemClickMethod;
								item.Appearance.Options.UseForeColor = true;
								item.Appearance.Font = new System.Drawing.Font("Segoe UI",10);
								item.Appearance.ForeColor = System.Drawing.Color.White;
								item.Appearance.BorderColor = System.Drawing.Color.Transparent;
								SetFavoriteItemGlyph(item,favorite);
								SetFavoriteItemColor(item,favorite.Sequence,userGroup);
								tileGroup.Items.Add(item);
								// DoEvents lets pending window messages, such as wait-form
								// painting, run between tiles while the group is built on the UI
								// thread.
								Application.DoEvents();
						}

						if (tileGroup.Items.Count > 0)
						{
								tileGroup.Text = userGroup ? "User Favorites" : "Agency Favorites";
						}
						else
						{
								tileGroup.Text = string.Empty;
						}
						WaitFormManager.CloseWaitForm();
				}

				/// <summary>
				/// Fetches the current Report record for the clicked favorite. A record marked
				/// complete is executed directly through ReportHelper. One whose IsComplete is
				/// false or null is opened in a new ReportMainForm to be run from there.
				/// </summary>
				private static void FavoriteItemClickMethod(object sender,TileItemEventArgs e)
				{
						if (e.Item.Tag is ReportFavoritesView)
						{
								Report report = Proxies.ProxyManager.ReportingServiceProxy.ReturnReport((e.Item.Tag as ReportFavoritesView).ReportUID);
								if (report.IsComplete.GetValueOrDefault(false))
								{
										var helper = new ReportHelper(report,null,null,false);
										helper.ExecuteCompletedReport();
								}
								else
								{
										var reportMainForm = new Main.Forms.ReportMainForm();
										reportMainForm.RunReport(report);
								}
						}
				}

				/// <summary>
				/// Display names longer than 33 characters get a text-only tile. Shorter ones also
				/// show the image for the parent of the favorite's category, placed to the left of
				/// the text. The element goes into a new frame when the tile already has frames;
				/// otherwise it is added straight to the tile's elements.
				/// </summary>
				private static void SetFavoriteItemGlyph(TileItem item,ReportFavoritesView favorite)
				{
						var anElement = new TileItemElement();
						var aFrame = new TileItemFrame();
						var category = UtilityMethods.GetCategory(favorite.CategoryUID.GetValueOrDefault());

						if (favorite.DisplayName.Length > 33)
						{
								anElement.Text = favorite.DisplayName;
						}
						else
						{
								anElement.Image = GetCategoryGlyph(category.ParentUID.GetValueOrDefault());
								anElement.Text = favorite.DisplayName;
								anElement.ImageToTextAlignment = TileControlImageToTextAlignment.Left;
								anElement.ImageAlignment = TileItemContentAlignment.TopCenter;
						}
						anElement.TextAlignment = TileItemContentAlignment.MiddleCenter;

						if (item.Frames.Count > 0)
						{
								aFrame.Elements.Insert(0,anElement);
								item.Frames.Add(aFrame);
						}
						else
						{
								item.Elements.Add(anElement);
						}
				}

				/// <summary>
				/// Maps the eight known category constants to their images, and any other UID falls
				/// through to the Task_02 image.
				/// </summary>
				private static System.Drawing.Image GetCategoryGlyph(Guid categoryUID)
				{
						if (categoryUID == ReportConstants.CategoryAccounting)
						{
								return Properties.Resources.Accounting_02;
						}
						else if (categoryUID == ReportConstants.CategoryAdmin)
						{
								return Properties.Resources.Admin;
						}
						else if (categoryUID == ReportConstants.CategoryCustomers)
						{
								return Properties.Resources.Customer;
						}
						else if (categoryUID == ReportConstants.CategoryFiles)
						{
								return Properties.Resources.Files;
						}
						else if (categoryUID == ReportConstants.CategoryNotes)
						{
								return Properties.Resources.Notes;
						}
						else if (categoryUID == ReportConstants.CategoryPolicies)
						{
								return Properties.Resources.Policy;
						}
						else if (categoryUID == ReportConstants.CategoryProspects)
						{
								return Properties.Resources.Prospect;
						}
						else if (categoryUID == ReportConstants.CategoryActivities)
						{
								return Properties.Resources.Activity;
						}
						else
						{
								return Properties.Resources.Task_02;
						}
				}

				/// <summary>
				/// UseBackColor is switched on before the switch, so a sequence outside 1–10 keeps
				/// whatever BackColor the appearance already has. Sequences 1–5 get the first
				/// primary color and 6–10 the secondary color, picked from the user or the admin
				/// set by userGroup; for example sequence 7 in an agency group gets
				/// AdminFavoriteSecondaryPrimaryColor.
				/// </summary>
				private static void SetFavoriteItemColor(TileItem item,int sequence,bool userGroup)
				{
						item.Appearance.Options.UseBackColor = true;

						switch (sequence)
						{
								case 1:
										item.Appearance.BackColor = userGroup ? ReportConstants.UserFavoriteFirstPrimaryColor : ReportConstants.AdminFavoriteFirstPrimaryColor;
										break;

								case 2:
										item.Appearance.BackColor = userGroup ? ReportConstants.UserFavoriteFirstPrimaryColor : ReportConstants.AdminFavoriteFirstPrimaryColor;
										break;

								case 3:
										item.Appearance.BackColor = userGroup ? ReportConstants.UserFavoriteFirstPrimaryColor : ReportConstants.AdminFavoriteFirstPrimaryColor;
										break;

								case 4:
										item.Appearance.BackColor = userGroup ? ReportConstants.UserFavoriteFirstPrimaryColor : ReportConstants.AdminFavoriteFirstPrimaryColor;
										break;

								case 5:
										item.Appearance.BackColor = userGroup ? ReportConstants.UserFavoriteFirstPrimaryColor : ReportConstants.AdminFavoriteFirstPrimaryColor;
										break;

								case 6:
										item.Appearance.BackColor = userGroup ? ReportConstants.UserFavoriteFirstSecondaryColor : ReportConstants.AdminFavoriteSecondaryPrimaryColor;
										break;

								case 7:
										item.Appearance.BackColor = userGroup ? ReportConstants.UserFavoriteFirstSecondaryColor : ReportConstants.AdminFavoriteSecondaryPrimaryColor;
										break;

								case 8:
										item.Appearance.BackColor = userGroup ? ReportConstants.UserFavoriteFirstSecondaryColor : ReportConstants.AdminFavoriteSecondaryPrimaryColor;
										break;

								case 9:
										item.Appearance.BackColor = userGroup ? ReportConstants.UserFavoriteFirstSecondaryColor : ReportConstants.AdminFavoriteSecondaryPrimaryColor;
										break;

								case 10:
										item.Appearance.BackColor = userGroup ? ReportConstants.UserFavoriteFirstSecondaryColor : ReportConstants.AdminFavoriteSecondaryPrimaryColor;
										break;

								default:
										break;
						}
				}

				#endregion Favorite Methods
		}
}
