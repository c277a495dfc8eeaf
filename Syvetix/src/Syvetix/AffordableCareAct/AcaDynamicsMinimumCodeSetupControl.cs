/*
 * Lists benefit or payroll deduction codes in four checked list boxes, one per coverage tier, and
 * stores which codes the user checked in GS_AcaEligibilitySettings as Name/Value rows. Each row's
 * Name is "MinCov" or "MinVal" followed by a CoverageCategory name, and its Value is one code. The
 * usual call order is SetConnectionInfo, then SetIsMinimumEssentialCoverage, which loads the saved
 * codes into minTypeAndCodes, then SetUsePayrollCodes, which fills the boxes and checks each code
 * found in that dictionary. Saves either happen on request or, when updateAllTheTime is set, after
 * each click, and each save raises AcaMinimumOptionChangedEvent. The static GetCoverageCodesInfo
 * reads both prefixes back into a CoverageCodesCollection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using Syvetix.GSUtils;

namespace Syvetix.AffordableCareAct {

	#region BenefitCodeInfo

	/// <summary>
	/// One code shown in the list boxes. The same instance is added to all four boxes, so each box
	/// holds its own check state for a shared object.
	/// </summary>
	class BenefitCodeInfo {

		public BenefitCodeInfo() { }

		public BenefitCodeInfo( string code, string description ) {
			this.Code = code;
			this.Description = description;
		}

		public string Code { get; set; }
		public string Description { get; set; }

		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public AcaFrequency Frequency { get; set; }

		/// <summary>
		/// The checked list boxes display items through ToString, so users see the description and
		/// not the code.
		/// </summary>
		public override string ToString() {
			return string.Format( "{0}", this.Description );
		}
	}
	#endregion
	/// <summary>
	/// RefreshNeeded is set from SetupForMinimumEssentialCoverage when a save raises the event, so
	/// it is true only in "MinCov" mode.
	/// </summary>
	public class RefreshMinimumValueCoveragesEventArgs : EventArgs {
		public bool RefreshNeeded { get; set; }
	}

	#region AcaDynamicsMinimumCodeSetupControl

	public partial class AcaDynamicsMinimumCodeSetupControl : UserControl {
		/// <summary>
		/// Saved codes keyed by CoverageCategory name without the prefix. FillUserSelectedCodes
		/// fills it, and the fill methods read it to decide each item's initial check state.
		/// </summary>
		Dictionary<string, List<string>> minTypeAndCodes;
        /// <summary>
        /// When true, each check click in a box saves that box's category at once.
        /// </summary>
        public bool updateAllTheTime = false;
        /// <summary>
		/// Gets a value indicating if the user selected some items instead of using the "first N" logic.
		/// </summary>
		public bool UserSelectedItems {
            get {
                // True as soon as any one of the four boxes has at least one checked item.
                return (
                    clbEmployeeOnly.CheckedItems.Count +
                    clbEmployeeFamily.CheckedItems.Count +
                    clbEmployeeChildren.CheckedItems.Count +
                    clbEmployeeSpouse.CheckedItems.Count
                    ) > 0;
            }
		}

		#region Vars

		/// <summary>
		/// Connection parts passed to GreatPlains.GetSqlConnection for each read and each save.
		/// </summary>
		string server;
		string catalog;
		string user;
		string password;
		bool usePayrollCodes;
		bool setupForMinEssentialCoverage = false;

		#endregion

		#region Constructors / Initializers / Captions

		/// <summary>
		/// Empty ctor.
		/// </summary>
		public AcaDynamicsMinimumCodeSetupControl() {
            InitializeComponent();
            Font = Font;

            #region MinTypeAndCoverages
            //Initialize MinTypeAndCoverages
            minTypeAndCodes = new Dictionary<string, List<string>>();
            // All four keys must exist, because FillCheckedListBoxes indexes the dictionary
            // directly and would throw on a missing key.
            minTypeAndCodes.Add(CoverageCategory.MinimumEssential.ToString(), new List<string>());
            minTypeAndCodes.Add(CoverageCategory.MinimumEssentialSpouse.ToString(), new List<string>());
            minTypeAndCodes.Add(CoverageCategory.MinimumEssentialFamily.ToString(), new List<string>());
            minTypeAndCodes.Add(CoverageCategory.MinimumEssentialChildren.ToString(), new List<string>());
            #endregion
        }

		public void SetConnectionInfo( string Server, string Catalog, string UserID, string Password ) {

			this.server = Server;
			this.catalog = Catalog;
			this.user = UserID;
			this.password = Password;
		}

		public void SetConnectionInfo( string connectionString ) {

			// Splits the connection string into its parts. With integrated security, UserID and
			// Password come back empty.
			var builder = new SqlConnectionStringBuilder( connectionString );

			this.server = builder.DataSource;
			this.catalog = builder.InitialCatalog;
			this.user = builder.UserID;
			this.password = builder.Password;
		}

		#endregion

		#region Properties

		private string MinTypePrefix {
			get {
				// Both prefixes are six characters long, which GetCoverageCodesInfo relies on when
				// it splits names at position 6.
				return SetupForMinimumEssentialCoverage ? "MinCov" : "MinVal";
			}
		}

		private string CodeTable {
			get {
				// With benefit codes the query built in FillCheckedListBoxes reads "SELECT
				// BENEFIT, DSCRIPTN, BNFBEGDT, BNFENDDT, BNFTFREQ FROM BE020230 WHERE
				// BENEFITKIND_I = 1 and INACTIVE = 0 ORDER BY BENEFIT". With payroll codes it
				// reads "SELECT DEDUCTON, DSCRIPTN, DEDBEGDT, DEDENDDT, DEDNFREQ FROM UPR40900
				// ORDER BY DEDUCTON".
				return UsePayrollCodes ? "UPR40900" : "BE020230";
			}
		}

		private string CodeDescriptionField {
			get {
				return "DSCRIPTN";
			}
		}

		private string CodeField {
			get {
				return UsePayrollCodes ? "DEDUCTON" : "BENEFIT";
			}
		}

		private string StartDateField {
			get {
				return UsePayrollCodes ? "DEDBEGDT" : "BNFBEGDT";
			}
		}

		private string EndDateField {
			get {
				return UsePayrollCodes ? "DEDENDDT" : "BNFENDDT";
			}
		}

		private string FrequencyField {
			get {
				return UsePayrollCodes ? "DEDNFREQ" : "BNFTFREQ";
			}
		}

		private string CodeWhereClause {
			get {
				// Payroll deduction codes get no filter. Benefit codes are limited by kind and to
				// active rows.
				return UsePayrollCodes ? "" : "WHERE BENEFITKIND_I = 1 and INACTIVE = 0";
			}
		}
		#endregion

		#region Fills

		/// <summary>
		/// Adds every saved code whose Name starts with the current prefix to the matching
		/// dictionary list. It must run before FillCheckedListBoxes, or no box item starts checked.
		/// </summary>
		private void FillUserSelectedCodes() {

			using( SqlConnection conn = GreatPlains.GetSqlConnection( server, catalog, user, password ) ) {

				using( SqlCommand cmd = new SqlCommand( "SELECT * FROM GS_AcaEligibilitySettings WHERE Name like @MinTypePrefix + '%'", conn ) ) {
					cmd.Parameters.Add( "@MinTypePrefix", SqlDbType.VarChar, 50 ).Value = MinTypePrefix;

					using( GSSqlDataReader reader = (GSSqlDataReader)cmd.ExecuteReader() ) {
						while( reader.Read() ) {
							var type = reader.GetString( "Name" );
							// Strips the prefix, so "MinValMinimumEssentialSpouse" becomes
							// "MinimumEssentialSpouse". Names whose remainder is not a dictionary
							// key are ignored by the next check.
							type = type.Substring( MinTypePrefix.Length );
							var value = reader.GetString( "Value" );

							if( minTypeAndCodes.ContainsKey( type ) ) {
								minTypeAndCodes[type].Add( value );
							}
						}
					}
				}
			}
		}

		
		/// <summary>
		/// Returns the selected Codes.
		/// </summary>
		public List<CoverageInformation> CoverageInfos {
			get {
				// Builds one CoverageInformation for each checked item in each box. A code checked
				// in two boxes yields two entries with different categories.
				List<CoverageInformation> ci = new List<CoverageInformation>();

				foreach( BenefitCodeInfo selected in clbEmployeeOnly.CheckedItems ) {
					CoverageInformation cov = new CoverageInformation();
					cov.Code = selected.Code;
					cov.Description = selected.Description;
					cov.DefaultStartDate = selected.StartDate;
					cov.DefaultEndDate = selected.EndDate;
					cov.DefaultFrequency = selected.Frequency;
					cov.ProvidesMinimumEssentialCoverage = true;
					// In "MinVal" mode a code counts for both minimum essential coverage and
					// minimum value. In "MinCov" mode it counts only for essential coverage.
					cov.ProvidesMinimumValue = !SetupForMinimumEssentialCoverage;
					cov.Category = CoverageCategory.MinimumEssential;
					ci.Add( cov );
				}

				foreach( BenefitCodeInfo selected in clbEmployeeChildren.CheckedItems ) {
					CoverageInformation cov = new CoverageInformation();
					cov.Code = selected.Code;
					cov.Description = selected.Description;
					cov.DefaultStartDate = selected.StartDate;
					cov.DefaultEndDate = selected.EndDate;
					cov.DefaultFrequency = selected.Frequency;
					cov.ProvidesMinimumEssentialCoverage = true;
					cov.ProvidesMinimumValue = !SetupForMinimumEssentialCoverage;
					cov.Category = CoverageCategory.MinimumEssentialChildren;
					ci.Add( cov );
				}

				foreach( BenefitCodeInfo selected in clbEmployeeSpouse.CheckedItems ) {
					CoverageInformation cov = new CoverageInformation();
					cov.Code = selected.Code;
					cov.Description = selected.Description;
					cov.DefaultStartDate = selected.StartDate;
					cov.DefaultEndDate = selected.EndDate;
					cov.DefaultFrequency = selected.Frequency;
					cov.ProvidesMinimumEssentialCoverage = true;
					cov.ProvidesMinimumValue = !SetupForMinimumEssentialCoverage;
					cov.Category = CoverageCategory.MinimumEssentialSpouse;
					ci.Add( cov );
				}
				foreach( BenefitCodeInfo selected in clbEmployeeFamily.CheckedItems ) {
					CoverageInformation cov = new CoverageInformation();
					cov.Code = selected.Code;
					cov.Description = selected.Description;
					cov.DefaultStartDate = selected.StartDate;
					cov.DefaultEndDate = selected.EndDate;
					cov.DefaultFrequency = selected.Frequency;
					cov.ProvidesMinimumEssentialCoverage = true;
					cov.ProvidesMinimumValue = !SetupForMinimumEssentialCoverage;
					cov.Category = CoverageCategory.MinimumEssentialFamily;
					ci.Add( cov );
				}

				// Ordering comes from CoverageInformation.SortCompare, not from the box order used
				// above.
				ci.Sort( CoverageInformation.SortCompare );
				return ci;
			}
		}

		/// <summary>
		/// saves all the coverage types.
		/// </summary>
		public void SaveSelectedOptions() {
			// Each call deletes and rewrites only the rows of its own category.
			SaveSelectedOptionsForCoverageType( CoverageCategory.MinimumEssential);
			SaveSelectedOptionsForCoverageType( CoverageCategory.MinimumEssentialFamily );
			SaveSelectedOptionsForCoverageType( CoverageCategory.MinimumEssentialChildren );
			SaveSelectedOptionsForCoverageType( CoverageCategory.MinimumEssentialSpouse);
		}

		public delegate void AcaMinimumOptionChanged( object sender, RefreshMinimumValueCoveragesEventArgs args );
		public event AcaMinimumOptionChanged AcaMinimumOptionChangedEvent;

		/// <summary>
		/// Saves selected options for a certain type of coverage options.
		/// </summary>
		public void SaveSelectedOptionsForCoverageType( CoverageCategory ct ) {
			// For example, in "MinVal" mode the Employee + Family category gives the name
			// "MinValMinimumEssentialFamily".
			string minType = MinTypePrefix + ct.ToString();

			using( SqlConnection conn = GreatPlains.GetSqlConnection( server, catalog, user, password ) ) {
				// Only rows with exactly this name are deleted, so other categories' rows and the
				// coverage code setup's "~" rows stay.
				using( SqlCommand cmd = new SqlCommand( "DELETE FROM GS_AcaEligibilitySettings WHERE [Name] = @CoverageTypeSettings", conn ) ) {
					cmd.Parameters.Add( "@CoverageTypeSettings", SqlDbType.VarChar, 50 ).Value = minType;
					cmd.ExecuteNonQuery();

					// The same command and connection are reused for the inserts. One row is
					// inserted per checked code, so a box with nothing checked leaves its category
					// with no rows.
					cmd.CommandText = "INSERT INTO GS_AcaEligibilitySettings values (@name, @value)";
					cmd.Parameters.Add( "@name", SqlDbType.VarChar, 50 );
					cmd.Parameters.Add( "@value", SqlDbType.VarChar, 100 );

					if( ct == CoverageCategory.MinimumEssential ) {
						cmd.Parameters["@name"].Value = MinTypePrefix + CoverageCategory.MinimumEssential.ToString();
						foreach( BenefitCodeInfo chk in clbEmployeeOnly.CheckedItems ) {
							cmd.Parameters["@value"].Value = chk.Code;
							cmd.ExecuteNonQuery();
						}
					}
					else if( ct == CoverageCategory.MinimumEssentialSpouse ) {
						cmd.Parameters["@name"].Value = MinTypePrefix + CoverageCategory.MinimumEssentialSpouse.ToString();
						foreach( BenefitCodeInfo chk in clbEmployeeSpouse.CheckedItems ) {
							cmd.Parameters["@value"].Value = chk.Code;
							cmd.ExecuteNonQuery();
						}
					}
					else if( ct == CoverageCategory.MinimumEssentialFamily ) {
						cmd.Parameters["@name"].Value = MinTypePrefix + CoverageCategory.MinimumEssentialFamily.ToString();
						foreach( BenefitCodeInfo chk in clbEmployeeFamily.CheckedItems ) {
							cmd.Parameters["@value"].Value = chk.Code;
							cmd.ExecuteNonQuery();
						}
					}
					else if( ct == CoverageCategory.MinimumEssentialChildren ) {
						cmd.Parameters["@name"].Value = MinTypePrefix + CoverageCategory.MinimumEssentialChildren.ToString();
						foreach( BenefitCodeInfo chk in clbEmployeeChildren.CheckedItems ) {
							cmd.Parameters["@value"].Value = chk.Code;
							cmd.ExecuteNonQuery();
						}
					}
				}
			}

			// Raised after every single-category save, so SaveSelectedOptions raises it four
			// times. It is raised even when nothing was checked.
			if( AcaMinimumOptionChangedEvent != null ) {
				RefreshMinimumValueCoveragesEventArgs ea = new RefreshMinimumValueCoveragesEventArgs();
				ea.RefreshNeeded = SetupForMinimumEssentialCoverage;
				this.AcaMinimumOptionChangedEvent( this, ea );
			}
		}

		/// <summary>
		/// Clears all four boxes and refills them, either from the given coverages or, when none
		/// are given, from the code table chosen by UsePayrollCodes.
		/// </summary>
		private void FillCheckedListBoxes( List<CoverageInformation> minimumEssentialCodes = null ) {


			clbEmployeeOnly.Items.Clear();
			clbEmployeeSpouse.Items.Clear();
			clbEmployeeFamily.Items.Clear();
			clbEmployeeChildren.Items.Clear();

			if( minimumEssentialCodes != null ) {
				List<string> usedCodes = new List<string>();
				foreach( var minimumEssentialCode in minimumEssentialCodes ) {
					// Duplicate codes in the given list are added only once, keeping the first
					// occurrence's description, dates and frequency.
					if( !usedCodes.Contains( minimumEssentialCode.Code ) ) {
						BenefitCodeInfo benefitCodeInfo = new BenefitCodeInfo{
							Code = minimumEssentialCode.Code,
							Description = minimumEssentialCode.Description,
							StartDate = minimumEssentialCode.DefaultStartDate,
							EndDate = minimumEssentialCode.DefaultEndDate,
							Frequency = minimumEssentialCode.DefaultFrequency,
						};

						// Each box checks the item only if the code is saved for that box's
						// category. For example, a code saved only under MinimumEssentialSpouse
						// starts checked in the spouse box alone.
						clbEmployeeOnly.Items.Add( benefitCodeInfo, minTypeAndCodes[CoverageCategory.MinimumEssential.ToString()].Contains( benefitCodeInfo.Code ) );
						clbEmployeeSpouse.Items.Add( benefitCodeInfo, minTypeAndCodes[CoverageCategory.MinimumEssentialSpouse.ToString()].Contains( benefitCodeInfo.Code ) );
						clbEmployeeFamily.Items.Add( benefitCodeInfo, minTypeAndCodes[CoverageCategory.MinimumEssentialFamily.ToString()].Contains( benefitCodeInfo.Code ) );
						clbEmployeeChildren.Items.Add( benefitCodeInfo, minTypeAndCodes[CoverageCategory.MinimumEssentialChildren.ToString()].Contains( benefitCodeInfo.Code ) );

						usedCodes.Add( minimumEssentialCode.Code );
					}
				}
			}
			else {

				using( SqlConnection conn = GreatPlains.GetSqlConnection( server, catalog, user, password ) ) {
					// Table, field and filter names come from the fixed property values above,
					// which depend only on UsePayrollCodes.
					var sql = string.Format( "SELECT {2}, {3}, {4}, {5}, {6} FROM {0} {1} ORDER BY {2}", CodeTable, CodeWhereClause, CodeField, CodeDescriptionField, StartDateField, EndDateField, FrequencyField );

					using( SqlCommand cmd = new SqlCommand( sql, conn ) ) {
						using( GSSqlDataReader reader = (GSSqlDataReader)cmd.ExecuteReader() ) {

							while( reader.Read() ) {
								var code = reader.GetString( CodeField );
								var description = reader.GetString( CodeDescriptionField );
								var startDate = reader.GetDate( StartDateField );
								var endDate = reader.GetDate( EndDateField );
								// The stored frequency number is cast directly to AcaFrequency, so
								// its numbering must match that enum.
								var freqency = (AcaFrequency)reader.GetShort( FrequencyField );



								var bci = new BenefitCodeInfo( code, description );
								bci.StartDate = startDate;
								bci.EndDate = endDate;
								bci.Frequency = freqency;

								// This path does not skip duplicate codes. Each row read becomes
								// one item in every box.
								clbEmployeeOnly.Items.Add( bci, minTypeAndCodes[CoverageCategory.MinimumEssential.ToString()].Contains( bci.Code ) );
								clbEmployeeSpouse.Items.Add( bci, minTypeAndCodes[CoverageCategory.MinimumEssentialSpouse.ToString()].Contains( bci.Code ) );
								clbEmployeeFamily.Items.Add( bci, minTypeAndCodes[CoverageCategory.MinimumEssentialFamily.ToString()].Contains( bci.Code ) );
								clbEmployeeChildren.Items.Add( bci, minTypeAndCodes[CoverageCategory.MinimumEssentialChildren.ToString()].Contains( bci.Code ) );
							}
						}
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Gets a value indicating wether or not code param tables from payroll are being used or not.
		/// </summary>
		public bool UsePayrollCodes {
			get {
				return usePayrollCodes;
			}
		}

		/// <summary>
		/// Set to true to use payroll deduction codes, set to false to use benefit codes.
		/// </summary>
		/// <param name="usePayrollCodes"></param>
        public void SetUsePayrollCodes( bool usePayrollCodes, List<CoverageInformation> minimumEssentialCoverages = null ) {
			// The flag must be set before the fill, because the fill reads it through the table
			// and field properties.
			this.usePayrollCodes = usePayrollCodes;
            this.FillCheckedListBoxes(minimumEssentialCoverages);
		}

		public bool SetupForMinimumEssentialCoverage {get { return setupForMinEssentialCoverage; } }

		public void SetIsMinimumEssentialCoverage(bool isMinEssentialCoverage) {
			// The prefix changes with this flag, so it must be set before the saved codes are
			// loaded and before any save.
			setupForMinEssentialCoverage = isMinEssentialCoverage;
			this.FillUserSelectedCodes();
		}

		private void AcaDynamicsMinimumCodeSetupControl_Load( object sender, EventArgs e ) {
		}

		/// <summary>
		/// Reads the saved codes for both prefixes on the caller's connection, which the caller
		/// supplies and keeps. The result is grouped into MinCovCodes and MinValCodes by tier.
		/// </summary>
		public static CoverageCodesCollection GetCoverageCodesInfo( SqlConnection con ) {

			CoverageCodesCollection codes = new CoverageCodesCollection();

			using( SqlCommand sqlCommand = new SqlCommand( @"select * from GS_AcaEligibilitySettings  where [Name] like 'MinCov%' or [Name] like 'MinVal%'", con ) ) {
				
				using( GSSqlDataReader sqlReader = (GSSqlDataReader)sqlCommand.ExecuteReader() ) {
					while( sqlReader.Read() ) {
						// A row that fails to read or parse is skipped. A failure of the query
						// itself is passed to the caller.
						try {
							string paramsIn = sqlReader.GetString( "Name" ).Trim();
							// Splits the name at six characters, for example
							// "MinCovMinimumEssential" into "MinCov" and "MinimumEssential". A
							// name shorter than six characters throws here and the row is skipped.
							string paramsMinType = paramsIn.Substring( 0, 6 );
							string paramsType = paramsIn.Substring( 6 );
							string paramsValue = sqlReader.GetString( "Value" ).Trim();

							CoverageCategory coverageType;
							// Names whose remainder is not a CoverageCategory name are dropped
							// without error.
							if( Enum.TryParse<CoverageCategory>( paramsType, out coverageType ) ) {
								if( paramsIn.Substring( 0, 6 ) == "MinCov" ) {
									if( coverageType == CoverageCategory.MinimumEssential ) {
										codes.MinCovCodes.EmployeeOnlyCodes.Add( paramsValue );
									}
									else if( coverageType == CoverageCategory.MinimumEssentialFamily ) {
										codes.MinCovCodes.EmployeeFamilyCodes.Add( paramsValue );
									}
									else if( coverageType == CoverageCategory.MinimumEssentialSpouse ) {
										codes.MinCovCodes.EmployeeSpouseCodes.Add( paramsValue );
									}
									else if( coverageType == CoverageCategory.MinimumEssentialChildren ) {
										codes.MinCovCodes.EmployeeChildrenCodes.Add( paramsValue );
									}
								}
								else if( paramsIn.Substring( 0, 6 ) == "MinVal" ) {
									if( coverageType == CoverageCategory.MinimumEssential ) {
										codes.MinValCodes.EmployeeOnlyCodes.Add( paramsValue );
									}
									else if( coverageType == CoverageCategory.MinimumEssentialFamily ) {
										codes.MinValCodes.EmployeeFamilyCodes.Add( paramsValue );
									}
									else if( coverageType == CoverageCategory.MinimumEssentialSpouse ) {
										codes.MinValCodes.EmployeeSpouseCodes.Add( paramsValue );
									}
									else if( coverageType == CoverageCategory.MinimumEssentialChildren ) {
										codes.MinValCodes.EmployeeChildrenCodes.Add( paramsValue );
									}
								}
							}
						}
						catch( Exception ex ) {
						}
					}
				}
			}
			return codes;
		}

		#region Events

		/// <summary>
		/// ItemCheck fires before the box updates its checked items, so the save is queued with
		/// BeginInvoke to run after the click takes effect and write the new selection.
		/// </summary>
		private void clbEmployeeOnly_ItemCheck( object sender, ItemCheckEventArgs e ) {
            if (this.updateAllTheTime)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    this.SaveSelectedOptionsForCoverageType(CoverageCategory.MinimumEssential);
                });
            }
        }

        private void clbEmployeeSpouse_ItemCheck( object sender, ItemCheckEventArgs e ) {
            if (this.updateAllTheTime)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    this.SaveSelectedOptionsForCoverageType(CoverageCategory.MinimumEssentialSpouse);
                });
            }
        }

		private void clbEmployeeFamily_ItemCheck( object sender, ItemCheckEventArgs e ) {
            if (this.updateAllTheTime)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    this.SaveSelectedOptionsForCoverageType(CoverageCategory.MinimumEssentialFamily);
                });
            }
		}

		private void clbEmployeeChildren_ItemCheck( object sender, ItemCheckEventArgs e ) {
            if (this.updateAllTheTime)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    this.SaveSelectedOptionsForCoverageType(CoverageCategory.MinimumEssentialChildren);
                });
            }
		}

		#endregion
	}

	#endregion
}
