/*
 * Translates the option values a caller submits into the exact strings, codes, numbers or flags
 * this carrier's pages expect. Most mappings are plain switch tables with a default, so input that
 * is unmatched, empty or null gets a fixed fallback instead of an exception. Many methods branch
 * first on ho.State and sometimes on substrings of ho.FormType, so those must already hold values
 * before any method here is called. GetConstruction calls itself for mixed masonry and frame
 * values, reading ho.FrameConstruction or ho.MasonryConstruction. For TX, GetFireAlarm also sets
 * the smokeAlarm field as a side effect.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using CyviRix.Automation;

namespace CyviRix
{
	//====================================================================================
	public sealed partial class Site_Bankers_Home : WebSitePropertyCarrier
	{
		//--------------------------------------------------------------------------------
		private string GetLossType( string Submitted )
		{
			// Many submitted perils collapse onto one target category, so the mapping cannot be
			// reversed. For example, Wind and Hurricane both give WINDSTORM DAMAGE. Any text not
			// listed, including null, falls to ALL OTHER PERILS.
			switch ( Submitted )
			{
				case "Falling Objects":
					return "FALLING OBJECTS";

				case "Lightning":
					return "LIGHTNING";

				case "Hail":
					return "HAIL DAMAGE";

				case "Wind":
				case "Hurricane":
					return "WINDSTORM DAMAGE";

				case "Earthquake":
				case "Landslide":
					return "EARTHQUAKE/MOVEMENT";

				case "Flood":
					return "FLOOD";

				// Tornado is mapped on its own to ENVIRONMENTAL rather than to the windstorm
				// category used for Wind and Hurricane.
				case "Tornado":
					return "ENVIRONMENTAL";

				case "Sinkhole":
					return "SINKHOLE";

				// Every listed fire cause, including off-premises and undetermined fires, gives
				// the same property fire category.
				case "Electrical Fire":
				case "Fireplace Fire":
				case "Heating System Fire":
				case "Woodburning Stove Fire":
				case "Grease Fire":
				case "Smoking, Matches Fire":
				case "Storage of combustible materials Fire":
				case "Off Premises Fire":
				case "Undetermined Fire":
					return "FIRE DAMAGE TO PROPERTY";

				case "Animal Bite - Bodily Injury":
					return "ANIMAL BITE";

				// The non-bite animal bodily injury case and the animal property damage case
				// further down return the same literal.
				case "Animal Related (non-bite) - Bodily Injury":
					return "ANIMAL COLLISION/BROKEN GLASS";

				case "Fall on Ice and Snow - Bodily Injury":
				case "Fall Inside Home - Bodily Injury":
				case "Fall Outside Home - Bodily Injury":
					return "SLIP & FALL";

				case "Sports Related - Bodily Injury":
				case "Other Bodily Injury":
					return "BODILY INJURY";

				case "Animal Related - Property Damage":
					return "ANIMAL COLLISION/BROKEN GLASS";

				case "Sports Related - Property Damage":
				case "Property Damage to Property of Others":
					return "PROPERTY DAMAGE";

				case "Residence Employee Liability":
				case "Additional Dwelling Rented to Others Liability":
				case "Additional Dwelling Maintained by Insured Liability":
				case "Business Pursuits Liability":
				case "Incidental Office Occupancy Liability":
				case "Day Care Liability":
				case "All Terrain Vehicle Liability":
				case "Snowmobile Liability":
				case "Watercraft Liability":
					return "LIABILITY CLAIM";

				// Theft is the only submitted value that maps to BURGLARY.
				case "Theft":
					return "BURGLARY";

				case "Mysterious Disappearance - On Premises":
				case "Mysterious Disappearance - Off Premises":
					return "ALL OTHER PERILS";

				case "Plumbing":
				case "Sewer Back-up":
				case "Water Damage":
					return "WATER DAMAGE";

				// These personal property items share ALL OTHER PERILS with the mysterious
				// disappearance cases and the default.
				case "Credit Card":
				case "Money":
				case "Securities":
				case "Computer":
				case "Refrigerator Contents":
					return "ALL OTHER PERILS";

				case "SPP Physical Damage":
				case "Watercraft Physical Damage":
					return "EXTENDED COVERAGE PERILS";

				case "Other Personal Property":
					return "PROPERTY DAMAGE";

				case "Explosion":
					return "EXPLOSION";

				// Falling Trees reuses the same category as Falling Objects at the top of the
				// switch.
				case "Falling Trees":
					return "FALLING OBJECTS";

				case "Glass":
					return "BROKEN WINDOW/GLASS";

				case "Smoke":
					return "SMOKE DAMAGE";

				case "Vandalism, Riot, Civil Commotion":
					return "VANDALISM & MALICIOUS MISCHIEF";

				case "Rot/Mold/Fungi":
				case "Other Physical Damage":
					return "PROPERTY DAMAGE";

				default:
					return "ALL OTHER PERILS";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetGarageCapacity( string Submitted )
		{
			// An empty or null value is treated as no garage before any parsing is tried.
			if ( string.IsNullOrEmpty( Submitted ) ) return "None";

			// The FL and TX branch and the default branch apply the same thresholds, so every
			// state gets the same result for the same number.
			switch ( ho.State )
			{
				case "FL":
				case "TX":
					// Square feet rather than cars
					try
					{
						int capacity = 0;
						// Convert.ToInt16 throws on text that is not a whole number, such as "2
						// car", or on values above 32767. The catch below turns either case into
						// "None".
						capacity = Convert.ToInt16( Submitted );

						// The number is read as square feet and rounded up to the next size band.
						// For example, "450" is above 396 but not above 576, so it gives "2
						// Cars(576 SF)". Zero or a negative number gives "None".
						if ( capacity <= 0 ) return "None";
						else if ( capacity <= 280 ) return "1 Car(280 SF)";
						else if ( capacity <= 396 ) return "1.5 Cars(396 SF)";
						else if ( capacity <= 576 ) return "2 Cars(576 SF)";
						else if ( capacity <= 672 ) return "2.5 Cars(672 SF)";
						else if ( capacity <= 780 ) return "3 Cars(780 SF)";
						else return "3.5 Cars(884 SF)";
					}

					catch
					{
						// Any parse failure in this branch reports no garage.
						return "None";
					}


				// Same parse and bands as the FL/TX branch. For example, "900" exceeds 780 and
				// gives "3.5 Cars(884 SF)".
				default:
					try
					{
						int capacity = 0;
						capacity = Convert.ToInt16( Submitted );

						if ( capacity <= 0 ) return "None";
						else if ( capacity <= 280 ) return "1 Car(280 SF)";
						else if ( capacity <= 396 ) return "1.5 Cars(396 SF)";
						else if ( capacity <= 576 ) return "2 Cars(576 SF)";
						else if ( capacity <= 672 ) return "2.5 Cars(672 SF)";
						else if ( capacity <= 780 ) return "3 Cars(780 SF)";
						else return "3.5 Cars(884 SF)";
					}

					catch
					{
						// A parse failure here also reports no garage.
						return "None";
					}

			}
		}

		//--------------------------------------------------------------------------------
		private string GetMonthsOwnerOccupied( string Submitted )
		{
			// Whole months from 0 to 12 are passed through unchanged. The range labels collapse to
			// the top of their range.
			switch ( Submitted )
			{
				case "0":
				case "1":
				case "2":
				case "3":
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9":
				case "10":
				case "11":
				case "12":
					return Submitted;

				// "9 months or more" is capped at 12, the largest month count accepted above.
				case "9 months or more":
					return "12";

				// "4 - 8 months" reports the upper bound, 8, not a midpoint.
				case "4 - 8 months":
					return "8";

				case "0 - 3 months":
					return "3";

				// Unmatched values such as "13" or null are treated as a full year.
				default:
					return "12";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetPoolType( string Submitted )
		{
			// Pool sizes collapse onto two size labels, and the detached variants map the same as
			// their attached forms.
			switch ( Submitted )
			{
				case "None":
					return "None";

				case "Inground - small < 300 sq. ft.":
				case "Inground - small < 300 sq. ft. - Detached":
					return "Small - 100 sq ft";

				// Both mid-size and large inground pools share the larger label.
				case "Inground - 300 - 600 sq. ft.":
				case "Inground - large > 600 sq. ft.":
				case "Inground - 300 - 600 sq. ft. - Detached":
				case "Inground - large > 600 sq. ft. - Detached":
					return "Large - 300 Sq Ft";

				// Above ground pools map to the small label whatever their size.
				case "Above Ground":
				case "Above Ground - Detached":
					return "Small - 100 Sq Ft";

				default:
					return "None";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetPorches( string Submitted )
		{
			// The porch style (open, covered, screened, enclosed) is dropped, and only the size is
			// kept. For example, every 150 sq ft porch becomes "Medium - 100 sq ft".
			switch ( Submitted )
			{
				case "Open Porch, Small ( 100 sq ft )":
					return "Small - 50 sq ft";

				case "Open Porch, Med ( 150 sq ft )":
					return "Medium - 100 sq ft";

				case "Open Porch, Large ( 240 sq ft )":
					return "Large - 250 sq ft";

				case "Covered Porch, Small ( 100 sq ft )":
					return "Small - 50 sq ft";

				case "Covered Porch, Med ( 150 sq ft )":
					return "Medium - 100 sq ft";

				case "Covered Porch, Large ( 240 sq ft )":
					return "Large - 250 sq ft";

				case "Screened Porch, Small ( 100 sq ft )":
					return "Small - 50 sq ft";

				case "Screened Porch, Med ( 150 sq ft )":
					return "Medium - 100 sq ft";

				// This case label has two spaces after "Screened", and only that exact spelling
				// matches it.
				case "Screened  Porch, Large ( 240 sq ft )":
					return "Large - 250 sq ft";

				case "Enclosed Porch, Small ( 100 sq ft )":
					return "Small - 50 sq ft";

				case "Enclosed Porch, Med ( 150 sq ft )":
					return "Medium - 100 sq ft";

				case "Enclosed Porch, Large ( 240 sq ft )":
					return "Large - 250 sq ft";

				// Any other value, including no porch at all, returns an empty string rather than
				// a size.
				default:
					return "";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetFoundation( string Submitted )
		{
			// Unmatched foundation values fall back to a concrete slab, the same as "Slab".
			switch ( Submitted )
			{
				case "Slab":
					return "Concrete Slab";

				// An open foundation is reported as a basement.
				case "Open Foundation":
					return "Basement";

				// The crawl space percentage is dropped, so all three coverage levels give the
				// same value.
				case "Crawl Space (25%)":
				case "Crawl Space (50%)":
				case "Crawl Space (100%)":
					return "Crawlspace";

				case "Piers (elevated)":
					return "Pilings";

				default:
					return "Concrete Slab";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetQualityGrade( string Submitted )
		{
			// The five known grades pass through as is. Anything else, including null, becomes
			// "Standard".
			switch ( Submitted )
			{
				case "Economy":
					return "Economy";

				case "Standard":
					return "Standard";

				case "Above Average":
					return "Above Average";

				case "Custom":
					return "Custom";

				case "Premium":
					return "Premium";

				default:
					return "Standard";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetRoofWallConnection( string Submitted )
		{
			// The leading and trailing spaces are part of the returned strings and are passed to
			// callers as is.
			switch ( Submitted )
			{
				// An unknown connection depends on the state: SC reports Unknown and every other
				// state assumes toe-nails.
				case "Unknown":
					if ( ho.State == "SC" ) return "Unknown ";
					else return "Toe-Nails ";
				case "Toe Nails":
					return " Toe-Nails ";

				case "Clips":
					return " Clips ";

				case "Single Wraps":
					return " Single Wraps ";

				case "Double Wraps":
					return " Double Wraps ";

				// A structural connection is reported as reinforced concrete.
				case "Structural":
					return " Reinforced Concrete ";

				// "N/A" and unmatched values follow the same state split as "Unknown".
				case "N/A":
				default:
					if ( ho.State == "SC" ) return "Unknown ";
					else return "Toe-Nails ";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetRoofDeckAttachment( string Submitted )
		{
			// SC gets short padded nail descriptions, while other states get the labelled (A),
			// (B), (C) or (E) forms that also name the nail size.
			if ( ho.State == "SC" )
			{
				switch ( Submitted )
				{
					// An empty, unknown or unmatched deck attachment is treated as Level A, the
					// first nail pattern.
					case "":
					case "Unknown":
					case "Level A":
						return " 2\" Nails @ 6\"/12\" Spacing ";

					case "Level B":
						return " 2.5\" Nails @ 6\"/12\" Spacing ";

					case "Level C":
						return " 2.5\" Nails @ 6\"/6\" Spacing ";

					// Both spellings of the concrete deck map to the same result.
					case "Reinf Concrete Roof Deck":
					case "Reinforced Concrete Roof Deck":
						return " Reinforced Concrete ";

					default:
						return " 2\" Nails @ 6\"/12\" Spacing ";
				}
			}
			else
			{
				// Same input cases as the SC table, with a different wording of each result.
				switch ( Submitted )
				{
					case "":
					case "Unknown":
					case "Level A":
						return "(A) 6 Penny 2\" Nails @ 6\"/12\" Spacing";

					case "Level B":
						return "(B) 8 Penny 2.5\" Nails @ 6\"/12\" Spacing";

					case "Level C":
						return "(C) 8 Penny 2.5\" Nails @ 6\"/6\" Spacing";

					case "Reinf Concrete Roof Deck":
					case "Reinforced Concrete Roof Deck":
						return "(E) Reinforced Concrete Roof Deck";

					default:
						return "(A) 6 Penny 2\" Nails @ 6\"/12\" Spacing";
				}
			}
		}

		//--------------------------------------------------------------------------------
		private string GetRoofShape( string Submitted )
		{
			// Each state group uses its own capitalisation and wording for the same shapes, so the
			// result must match the state being filled.
			switch ( ho.State )
			{
				case "TX":
					switch ( Submitted )
					{
						case "N/A":
							return "other roof";

						case "Gable":
							return "gable";

						case "Hip":
							return "hip roof";

						// For TX, a flat roof is folded into "other roof".
						case "Flat":
						default:
							return "other roof";
					}

				case "NC":
					switch ( Submitted )
					{
						case "N/A":
							return "Other Roof";

						case "Gable":
							return "Gable";

						case "Hip":
							return "Hip Roof";

						// NC also folds a flat roof into the generic other value, here
						// capitalised.
						case "Flat":
						default:
							return "Other Roof";
					}

				default:
					switch ( Submitted )
					{
						// Outside TX and NC, "N/A" gets its own unknown label, while unlisted
						// shapes become "other roof" and flat keeps a value of its own.
						case "N/A":
							return "Unknown Roof Shape";

						case "Gable":
							return "gable roof";

						case "Hip":
							return "hip roof";

						case "Flat":
							return "flat roof";

						default:
							return "other roof";
					}
			}
		}

		//--------------------------------------------------------------------------------
		private string GetRoofMaterial( string Submitted )
		{
			// SC splits again on whether ho.FormType contains "HO-3". Its HO-3 table matches the
			// TX/FL/default table, and its other table matches NC.
			switch ( ho.State )
			{
				case "SC":
					if ( ho.FormType.Contains( "HO-3" ) )
					{
						switch ( Submitted )
						{
							case "Composite Shingle":
							case "Architectural Shingles":
								// The shingle result depends on ho.FormType containing the
								// character "3". For example, a form containing "HO-3" gives
								// "architecture shingles".
								return ho.FormType.Contains( "3" ) ? "architecture shingles" : "shingle";

							case "Asphalt Shingle":
								return "asphalt fiberglass composite";

							case "Superior Construction w/Poured Concrete":
								return "other";

							case "Wood Shingle":
								return "wood shake/shingle";

							case "Clay Tile":
							case "Barrel Tile":
							case "Tile":
								return "clay tile";

							case "Flat Tile":
							case "Tile-Concrete":
								return "concrete tile";

							case "Metal":
								return "metal";

							case "Tar and Gravel":
								return "flat tar gravel";

							case "Rubber":
								if ( ho.FormType.Contains( "3" ) ) return "flat membrane";
								return "other";

							case "Poured Concrete":
							case "Rolled Roofing":
							case "Other":
								return "other";

							default:
								return "other";
						}
					}
					else
					{
						// For SC forms other than HO-3, all three shingle kinds collapse to one
						// capitalised "Shingle".
						switch ( Submitted )
						{
							case "Composite Shingle":
							case "Architectural Shingles":
							case "Asphalt Shingle":
								return "Shingle";

							// In this table both concrete roof inputs map to the reinforced
							// concrete value, while the lowercase tables map them to "other".
							case "Superior Construction w/Poured Concrete":
								return "Reinforced Concrete Roof";

							case "Wood Shingle":
								return "Wood Shingle";

							case "Clay Tile":
							case "Barrel Tile":
							case "Tile":
								return "Clay Tile";

							case "Flat Tile":
							case "Tile-Concrete":
								return "Concrete Tile";

							case "Metal":
								return "Metal/Steel";

							case "Tar and Gravel":
								return "Tar and Gravel";

							case "Rubber":
								return "Other";

							case "Poured Concrete":
								return "Reinforced Concrete Roof";

							case "Rolled Roofing":
							case "Other":
								return "Other";

							default:
								return "Other";
						}
					}

				// Same mapping as the SC non-HO-3 table.
				case "NC":
					switch ( Submitted )
					{
						case "Composite Shingle":
						case "Architectural Shingles":
						case "Asphalt Shingle":
							return "Shingle";
						case "Superior Construction w/Poured Concrete":
							return "Reinforced Concrete Roof";

						case "Wood Shingle":
							return "Wood Shingle";

						case "Clay Tile":
						case "Barrel Tile":
						case "Tile":
							return "Clay Tile";

						case "Flat Tile":
						case "Tile-Concrete":
							return "Concrete Tile";

						case "Metal":
							return "Metal/Steel";

						case "Tar and Gravel":
							return "Tar and Gravel";

						case "Rubber":
							return "Other";

						case "Poured Concrete":
							return "Reinforced Concrete Roof";

						case "Rolled Roofing":
						case "Other":
							return "Other";

						default:
							return "Other";
					}


				// TX, FL and every unlisted state share this lowercase table.
				case "TX":
				case "FL":
				default:
					switch ( Submitted )
					{
						case "Composite Shingle":
						case "Architectural Shingles":
							// A form type containing "3" gives "architecture shingles". Any other
							// form type, such as one containing only "HO-4", gives "shingle".
							return ho.FormType.Contains( "3" ) ? "architecture shingles" : "shingle";

						case "Asphalt Shingle":
							return "asphalt fiberglass composite";

						case "Superior Construction w/Poured Concrete":
							return "other";

						case "Wood Shingle":
							return "wood shake/shingle";

						case "Clay Tile":
						case "Barrel Tile":
						case "Tile":
							return "clay tile";

						case "Flat Tile":
						case "Tile-Concrete":
							return "concrete tile";

						case "Metal":
							return "metal";

						case "Tar and Gravel":
							return "flat tar gravel";

						case "Rubber":
							// Rubber becomes "flat membrane" only when the form type contains "3",
							// and otherwise becomes "other".
							if ( ho.FormType.Contains( "3" ) ) return "flat membrane";
							return "other";

						case "Poured Concrete":
						case "Rolled Roofing":
						case "Other":
							return "other";

						default:
							return "other";
					}

			}

		}

		//--------------------------------------------------------------------------------
		private string GetConstruction( string Submitted )
		{
			// Unmatched construction values default to the masonry value, the same as solid
			// masonry types.
			switch ( Submitted )
			{
				case "Concrete Block":
				case "Concrete Block - Stucco":
				case "Solid Brick":
				case "Solid Stone":
					return "Brick, Stone or Masonry";

				// Sidings over frame and plain frame all map to "Frame". Hardiplank is handled on
				// its own below.
				case "Frame":
				case "Frame - Stucco":
				case "Aluminum Siding":
				case "Vinyl Siding":
				case "Wood Siding":
					return "Frame";

				case "Hardiplank Siding":
					return "Hardiplank over Frame";

				case "Masonry Veneer":
				case "Brick Veneer":
				case "Stone Veneer":
					// Veneer is reported as full masonry only when the state is FL and the form
					// type contains "HO-3". Every other combination keeps the veneer wording.
					if ( ho.State == "FL" && ho.FormType.Contains( "HO-3" ) ) return "Brick, Stone or Masonry";
					return "Brick, Stone or Masonry Veneer";

				case "Logs":
				case "Asbestos":
					return "Frame";

				case "Superior":
					return "Fire Resistive - Superior";

				// Mixed walls are resolved by mapping a stored component through this same table.
				// The 67/33 and 50/50 splits use ho.FrameConstruction; for example, if it holds
				// "Vinyl Siding", the result is "Frame".
				case "Masonry 67% - Frame 33%":
				case "Masonry 50% - Frame 50%":
					return GetConstruction( ho.FrameConstruction );

				// The 75/25 split maps ho.MasonryConstruction instead of the frame component.
				case "Masonry 75% - Frame 25%":
					return GetConstruction( ho.MasonryConstruction );

				default:
					return "Brick, Stone or Masonry";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetStructureType( string Submitted )
		{
			// Only FL forms containing "HO-4" keep condominium and apartment as separate values.
			// Everywhere else most multi-unit types collapse to "Dwelling".
			switch ( ho.State )
			{
				case "FL":
					if ( ho.FormType.Contains( "HO-4" ) )
					{
						switch ( Submitted )
						{
							case "Single Family":
								return "Dwelling";

							case "Townhouse (End Unit)":
							case "Townhouse (Center Unit)":
								return "Townhouse";

							case "Rowhouse(End Unit)":
							case "Rowhouse(Center Unit)":
								return "Rowhouse";

							case "Duplex":
							case "Triplex":
							case "Quadplex":
								return "Dwelling";

							case "Condo":
								return "Condominium";

							case "Apartment":
								return "Apartment";

							case "Mobile Home":
							default:
								return "Dwelling";
						}
					}
					else
					{
						switch ( Submitted )
						{
							case "Single Family":
								return "Dwelling";

							case "Townhouse (End Unit)":
							case "Townhouse (Center Unit)":
								return "Townhouse";

							case "Rowhouse(End Unit)":
							case "Rowhouse(Center Unit)":
								return "Rowhouse";

							case "Duplex":
							case "Triplex":
							case "Quadplex":
							case "Condo":
							case "Apartment":
							case "Mobile Home":
							default:
								return "Dwelling";
						}
					}

				// SC maps rowhouses to "Dwelling" instead of "Rowhouse", and keeps only townhouses
				// separate.
				case "SC":
					switch ( Submitted )
					{
						case "Single Family":
							return "Dwelling";

						case "Townhouse (End Unit)":
						case "Townhouse (Center Unit)":
							return "Townhouse";

						case "Rowhouse(End Unit)":
						case "Rowhouse(Center Unit)":
							return "Dwelling";

						default:
							return "Dwelling";
					}

				// Other states keep the townhouse and rowhouse types and report every other type
				// as "Dwelling".
				default:
					switch ( Submitted )
					{
						case "Single Family":
							return "Dwelling";

						case "Townhouse (End Unit)":
						case "Townhouse (Center Unit)":
							return "Townhouse";

						case "Rowhouse(End Unit)":
						case "Rowhouse(Center Unit)":
							return "Rowhouse";

						case "Duplex":
						case "Triplex":
						case "Quadplex":
						case "Condo":
						case "Apartment":
						case "Mobile Home":
						default:
							return "Dwelling";
					}
			}
		}

		//--------------------------------------------------------------------------------
		private string GetMaritalStatus( string Submitted )
		{
			// Known statuses pass through as is, and anything else is reported as "Single".
			switch ( Submitted )
			{
				case "Single":
					return "Single";

				case "Married":
					return "Married";

				case "Widowed":
					return "Widowed";

				case "Divorced":
					return "Divorced";

				case "Separated":
					return "Separated";

				default:
					return "Single";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetOccupancy( string Submitted )
		{
			// SC forms containing "HO-4" are reported as owner-occupied whatever was submitted.
			if ( ho.State == "SC" && ho.FormType.Contains( "HO-4" ) )
				return "Owner";
			else
			{
				switch ( Submitted )
				{
					case "Primary":
					case "Secondary":
					case "Seasonal":
						return "Owner";

					// A rental is reported as tenant-occupied only when the form type contains
					// neither "HO-6" nor "HO-3".
					case "Rental":
						if ( ho.FormType.Contains( "HO-6" ) || ho.FormType.Contains( "HO-3" ) )
							return "Owner";
						else
							return "Tenant";

					default:
						return "Owner";
				}
			}
		}

		//--------------------------------------------------------------------------------
		private string GetUsageType( string Submitted )
		{
			// Rental and unmatched usage are both reported as primary.
			switch ( Submitted )
			{
				case "Primary":
					return "Primary";

				case "Secondary":
					return "Secondary";

				case "Seasonal":
					return "Seasonal";

				case "Rental":
					return "Primary";

				default:
					return "Primary";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetKitchens( string Submitted )
		{
			// The kitchen quality is turned into a size, so "Semi Custom" and "Custom" give the
			// same large kitchen.
			switch ( Submitted )
			{
				case "Basic":
					return "Small - 9' x 6'";

				case "Builders Grade":
					return "Medium - 11' x 10'";

				case "Semi Custom":
				case "Custom":
					return "Large - 15' x 11'";

				case "Designer":
					return "X-Large - 18' x 12'";

				default:
					return "Medium - 11' x 10'";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetStories( string Submitted )
		{
			// NC and LA use "½" in half-story labels, while the other states spell out "and One
			// Half".
			switch ( ho.State )
			{
				case "NC":
				case "LA":
					// For NC and LA, forms containing "HO-6" are always one story, whatever the
					// submitted count.
					if ( ho.FormType.Contains( "HO-6" ) ) return "One Story";
					else
					{
						switch ( Submitted )
						{
							case "1":
								return "One Story";

							case "1.5":
								return "One ½ Stories";

							case "2":
								return "Two Story";

							case "2.5":
								return "Two ½ Stories";

							case "3":
								return "Three Story";

							case "3.5":
								return "Three ½ Stories";

							case "4":
								return "Four Story";

							case "Bi-Level":
								return "Bi-Level";

							case "Tri-Level":
								return "Tri-Level";

							default:
								return "One Story";
						}
					}

				case "TX":
				case "FL":
				case "SC":
				default:
					// For forms containing "HO-6" in the other states, the submitted text is
					// converted by CF.ConvertStringToInteger and placed in a band. For example, 4
					// gives "Four or Five Stories", 7 gives "Six Stories or Above", and 0 or less
					// gives "One Story".
					if ( ho.FormType.Contains( "HO-6" ) )
					{
						int stories;
						stories = CF.ConvertStringToInteger( Submitted );

						if ( stories <= 1 ) return "One Story";
						else if ( stories <= 2 ) return "Two Stories";
						else if ( stories <= 3 ) return "Three Stories";
						else if ( stories <= 5 ) return "Four or Five Stories";
						else return "Six Stories or Above";
					}
					else
					{
						// Other forms match the exact text, so a value such as "5" is not listed
						// and falls to "One Story".
						switch ( Submitted )
						{
							case "1":
								return "One Story";

							case "1.5":
								return "One and One Half Stories";

							case "2":
								return "Two Stories";

							case "2.5":
								return "Two and One Half Stories";

							case "3":
								return "Three Stories";

							case "3.5":
								return "Three and One Half Stories";

							case "4":
								return "Four Stories";

							case "Bi-Level":
								return "Bi-Level";

							case "Tri-Level":
								return "Tri-Level";

							default:
								return "One Story";
						}
					}
			}

		}

		//--------------------------------------------------------------------------------
		private string GetBurglarAlarmId( string Submitted, string FormType )
		{
			// TX is checked before the FormType argument, so for TX the argument is ignored, and
			// only a central station alarm returns a code.
			if ( ho.State == "TX" )
			{
				switch ( Submitted )
				{
					case "":
					case "None":
						return "";

					case "Local Burglar Alarm":
						return "";

					case "Rep to Central Station":
						return "D41";

					default:
						return "";
				}
			}

			// The FormType argument is matched exactly in the "HO3" or "DP02" form with no hyphen,
			// unlike the ho.FormType substring checks elsewhere here.
			switch ( FormType )
			{
				// Both dwelling form codes share one pair of alarm codes.
				case "DP02":
				case "DP03":
					switch ( Submitted )
					{
						case "":
						case "None":
							return "";

						case "Local Burglar Alarm":
							return "D9";

						case "Rep to Central Station":
							return "D11";

						default:
							return "";
					}

				case "HO3":
					switch ( Submitted )
					{
						case "":
						case "None":
							return "";

						case "Local Burglar Alarm":
							return "D30";

						case "Rep to Central Station":
							return "D28";

						default:
							return "";
					}

				// HO4 and HO6 share codes that differ from the HO3 pair.
				case "HO4":
				case "HO6":
					switch ( Submitted )
					{
						case "":
						case "None":
							return "";

						case "Local Burglar Alarm":
							return "D31";

						case "Rep to Central Station":
							return "D29";

						default:
							return "";
					}

				// An unlisted form type returns an empty string even when an alarm was submitted.
				default:
					return "";
			}
		}

		//--------------------------------------------------------------------------------
		private int GetGatedCommunity( string Submitted )
		{
			// The gate types are returned as an ordinal from -1 to 3. Both "No" and unmatched
			// input give -1.
			switch ( Submitted )
			{
				case "No":
					return -1;

				case "Single Entry":
					return 0;

				case "Passkey Gate":
					return 1;

				case "24 hr Security":
					return 2;

				case "24 hr Manned Gate":
					return 3;

				default:
					return -1;
			}
		}

		//--------------------------------------------------------------------------------
		private bool GetGatedCommunitySC( string Submitted )
		{
			// SC only needs a yes or no value, so any of the four gate types counts as gated.
			switch ( Submitted )
			{
				case "No":
					return false;

				case "Single Entry":
				case "Passkey Gate":
				case "24 hr Security":
				case "24 hr Manned Gate":
					return true;

				default:
					return false;
			}
		}

		//--------------------------------------------------------------------------------
		private string GetSprinklers( string Submitted )
		{
			// An empty string means no sprinkler code is returned, for both "None" and unmatched
			// input.
			switch ( Submitted )
			{
				case "None":
					return "";

				case "Partial":
					return "D18";

				case "Full":
					return "D17";

				default:
					return "";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetHydrantDistance( string Submitted )
		{
			// Only the explicit "More than 1000 Feet" choice gives "4". Everything else, including
			// null, gives "1".
			switch ( Submitted )
			{
				case "Within 1000 Feet":
					return "1";

				case "More than 1000 Feet":
					return "4";

				default:
					return "1";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetSecondaryWaterResistance( string Submitted )
		{
			// Only an exact "Yes" gives "2". Empty, "No" and anything else give "1".
			switch ( Submitted )
			{
				case "Yes":
					return "2";

				case "":
				case "No":
				default:
					return "1";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetDoorProtection( string Submitted )
		{
			// SC reports door protection as shutter names, while other states use plain Basic,
			// Hurricane and None values.
			if ( ho.State == "SC" )
			{
				switch ( Submitted )
				{
					case "Unknown or None":
						return "None";

					case "All Openings protected":
						return "Hurricane Shutter";

					case "Only Windows protected":
						return "Basic Shutter";

					default:
						return "None";
				}
			}
			else
			{
				switch ( Submitted )
				{
					case "Unknown or None":
						// Outside SC, "Unknown or None" is raised to Basic when
						// ho.OpeningProtectionA3 is true.
						if ( ho.OpeningProtectionA3 ) return "Basic";
						return "None";

					case "Basic":
						return "Basic";

					case "Hurricane Protection":
						return "Hurricane";

					default:
						return "None";
				}
			}
		}

		//--------------------------------------------------------------------------------
		private string GetOpeningProtection( string Submitted )
		{
			// For SC the result is the name of one of five radio choices numbered 1 to 5. Other
			// states get a numeric string.
			if ( ho.State == "SC" )
			{
				switch ( Submitted )
				{
					// "Unknown or None" picks choice 5, the same as "Unknown" and unmatched input,
					// while a plain "None" picks choice 1.
					case "Unknown or None":
						return "radio_windowGarageDoorProtection5";

					case "None":
						return "radio_windowGarageDoorProtection1";

					case "Temperd Etch Glass W/O Shutter":
						return "radio_windowGarageDoorProtection2";

					// The SC table accepts both the generic and the shutter wording for basic and
					// hurricane protection.
					case "Basic":
					case "Basic Shutter":
						return "radio_windowGarageDoorProtection3";

					case "Hurricane Protection":
					case "Hurricane Shutter":
						return "radio_windowGarageDoorProtection4";

					case "Unknown":
					default:
						return "radio_windowGarageDoorProtection5";
				}
			}
			else
			{
				switch ( Submitted )
				{
					case "Unknown or None":
						return "1";         // None

					case "Basic":
						return "2";         // Basic

					case "Hurricane Protection":
						return "3";         // Hurricane

					default:
						return "1";         // None
				}
			}
		}

		//--------------------------------------------------------------------------------
		private string GetCoverageBPct( string Submitted )
		{
			// TX raises every percentage below 10 to 10, and 15 and 20 pass through.
			if ( ho.State == "TX" )
			{
				switch ( Submitted )
				{
					case "0% - Excluded":
					case "1%":
					case "2%":
					case "5%":
					case "10%":
						return "10";

					case "15%":
						return "15";

					case "20%":
						return "20";

					default:
						return "10";
				}
			}
			else if ( ho.State == "SC" )
			{
				// SC puts 0 to 2 percent at 2, and 5 or 10 at 10. For example, "1%" gives "2" and
				// "5%" gives "10".
				switch ( Submitted )
				{
					case "0% - Excluded":
					case "1%":
					case "2%":
						return "2";

					case "5%":
					case "10%":
						return "10";

					case "15%":
						return "15";

					case "20%":
						return "20";

					default:
						return "10";
				}
			}
			else
			{
				// Forms containing "DP-3" cap the percentage at 10 and put exclusion or 1% at 1.
				if ( ho.FormType.Contains( "DP-3" ) )
				{
					switch ( Submitted )
					{
						case "0% - Excluded":
						case "1%":
							return "1";

						case "2%":
							return "2";

						case "5%":
							return "5";

						case "10%":
						case "15%":
						case "20%":
							return "10";

						default:
							return "1";
					}
				}
				else
				{
					switch ( Submitted )
					{
						case "0% - Excluded":
							return "0";

						case "1%":
						case "2%":
						case "5%":
						case "10%":
						case "15%":
							// The remaining listed percentages are passed to CF.GetNumbersOnly
							// instead of being listed one by one.
							return CF.GetNumbersOnly( Submitted );

						case "20%":
							return "20";

						// Other forms fall back to "2" for unmatched input, while an explicit
						// exclusion gives "0".
						default:
							return "2";
					}
				}
			}
		}

		//--------------------------------------------------------------------------------
		private string GetCoverageDPct( string Submitted )
		{
			// SC raises an exclusion to 10, and unmatched input defaults to 20.
			if ( ho.State == "SC" )
			{
				switch ( Submitted )
				{
					case "0% - Excluded":
					case "10%":
						return "10";

					case "15%":
						return "15";

					case "20%":
					default:
						return "20";
				}
			}
			else
			{
				// Every non-SC state gets "30" whatever was submitted.
				return "30";
			}
		}

		//--------------------------------------------------------------------------------
		private string GetBurglarAlarm( string Submitted )
		{
			// TX uses "Central" and "Local" alarm names, while every other state uses the
			// reporting-unit wording. "None" and unmatched input give an empty string.
			switch ( ho.State )
			{
				case "TX":
					switch ( Submitted )
					{
						case "None":
							return "";

						case "Rep to Central Station":
							return "Central Burglar Alarm";

						case "Local Burglar Alarm":
							return "Local Burglar Alarm";

						default:
							return "";
					}

				case "FL":
				case "SC":
				default:
					switch ( Submitted )
					{
						case "None":
							return "";

						case "Rep to Central Station":
							return "Connected to Central Reporting Unit";

						case "Local Burglar Alarm":
							return "Local Alarm";

						default:
							return "";
					}
			}
		}

		//--------------------------------------------------------------------------------
		private string GetFireAlarm( string Submitted )
		{
			switch ( ho.State )
			{
				case "TX":
					// For TX, smokeAlarm is set to true before the switch. It stays true for the
					// smoke alarm, central station and local alarm cases, and is cleared only for
					// "None" and unmatched input.
					smokeAlarm = true;
					switch ( Submitted )
					{
						case "None":
							smokeAlarm = false;
							return "";

						case "Smoke Alarm":
							// A plain smoke alarm returns no alarm text and is signalled only
							// through smokeAlarm.
							return "";

						case "Rep to Central Station":
							return "Central Fire Alarm";

						case "Local Fire Alarm":
							return "Local Fire Alarm";

						default:
							smokeAlarm = false;
							return "";
					}

				// Outside TX smokeAlarm is not written, so it keeps whatever value it already had.
				case "FL":
				case "SC":
				default:
					switch ( Submitted )
					{
						case "None":
						case "Smoke Alarm":
							return "";

						case "Rep to Central Station":
							return "Connected to Central Reporting Unit";

						case "Local Fire Alarm":
							return "Local Alarm";

						default:
							return "";
					}
			}
		}
	}
}
