/*
 * Builds a dialog listing the Windows Shell properties of one file, the file whose path is held in
 * the form's fli field, with a label and a display value per row. A single mouse-click handler
 * creates a new Form_AllMetaData. For each property, it opens the path again through
 * ShellObject.FromParsingName and keeps the property in the form's prop field. It then adds a row
 * named after the property and puts the display text in that row's second cell. Rows are reached
 * by fixed positions 0 to 170, so the order of additions and those numbers must stay in step. Any
 * exception stops the filling, and the dialog is then shown modally with whatever rows exist by
 * then.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell; //allow programmer to get meta-data of a given file 
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using System.Security.Permissions;
using Facebook;
using System.IO.Compression;

namespace PhotoSun_13
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs when specialButton4 raises MouseClick, and e is never read, so any button that
        /// raises the event opens the dialog. Before the click, fli must refer to a file, because
        /// fli.FullName is read for every row. If fli is null, the very first read throws, the
        /// empty catch swallows the exception and the dialog opens with no rows.
        /// </summary>
        private void specialButton4_MouseClick(object sender, MouseEventArgs e)
        {
            // A new dialog is created on each click, and the fixed indices below rely on its list
            // starting empty: Items[n] is the row just added only when exactly n rows came before
            // it. Worked example: after Author and Comment are added Items.Count is 2, so Company
            // is added at index 2 and Items[2] refers to it.
            Form_AllMetaData mydata = new Form_AllMetaData();
            // One try wraps all 171 rows, so a single failing read ends every later row. If
            // reading row 40 throws, rows 0 to 39 are filled and rows 41 to 170 are never added.
            // Row 40 itself exists without a value only when the failure came after its label was
            // added.
            try
            {

                // Each row passes fli.FullName to FromParsingName again and so reads from a new
                // ShellObject instead of sharing one. prop is not declared in this method, so it
                // is form state; when the handler ends it holds whichever property was assigned
                // last.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Author;
                // Items.Add with a string creates a row whose first cell is that text. The label
                // is typed by hand and never checked against the property read on the line before,
                // so renaming or replacing a property means editing its label too.
                mydata.listView1.Items.Add("Author");
                // SubItems.Add puts the text in the row's second cell. FormatForDisplay with
                // PropertyDescriptionFormat.None asks the property system for the value as display
                // text without extra format flags, so numbers, dates and lists all arrive as
                // strings.
                mydata.listView1.Items[0].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 1. Like every row, it copies the pattern above: read into prop, add the
                // label, then fill the value of the row at the next index.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Comment;
                mydata.listView1.Items.Add("Comment");
                mydata.listView1.Items[1].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 2; the label is the property name with no group prefix, because the
                // property sits directly under Properties.System.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Company;
                mydata.listView1.Items.Add("Company");
                mydata.listView1.Items[2].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 3, the last of the four plain text rows before the date rows start.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Copyright;
                mydata.listView1.Items.Add("Copyright");
                mydata.listView1.Items[3].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Start of seven date rows at indices 4 to 10. They go through FormatForDisplay
                // like the rest, so their text follows the property system's formatting for the
                // current settings rather than a .NET DateTime format string.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.DateAccessed;
                mydata.listView1.Items.Add("DateAccessed");
                mydata.listView1.Items[4].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 5. Each date row is read on its own, so a failure here leaves DateAccessed
                // at 4 filled and the other dates missing.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.DateAcquired;
                mydata.listView1.Items.Add("DateAcquired");
                mydata.listView1.Items[5].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 6.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.DateArchived;
                mydata.listView1.Items.Add("DateArchived");
                mydata.listView1.Items[6].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 7.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.DateCompleted;
                mydata.listView1.Items.Add("DateCompleted");
                mydata.listView1.Items[7].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 8. This is the date from the file's shell properties, read through the
                // same path as the other rows, not from fli.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.DateCreated;
                mydata.listView1.Items.Add("DateCreated");
                mydata.listView1.Items[8].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 9.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.DateImported;
                mydata.listView1.Items.Add("DateImported");
                mydata.listView1.Items[9].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 10, the last date row; FileName follows at 11.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.DateModified;
                mydata.listView1.Items.Add("DateModified");
                mydata.listView1.Items[10].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 11. The name comes from the shell property for the parsed path, not from a
                // field of fli, so it shows the name as the property system reports it.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.FileName;
                mydata.listView1.Items.Add("FileName");
                mydata.listView1.Items[11].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 12, the last of the 13 ungrouped rows at 0 to 12; the GPS rows begin at
                // 13.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.FlagColor;
                mydata.listView1.Items.Add("FlagColor");
                mydata.listView1.Items[12].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // GPS rows run from index 13 to 64, which is 52 rows. Each property comes from
                // Properties.System.GPS, and its label is the same path with the dot replaced by a
                // space and "GPS" kept as a prefix.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Altitude;
                mydata.listView1.Items.Add("GPS Altitude");
                mydata.listView1.Items[13].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Many GPS and Photo values are listed as a trio: the value row, then a
                // Denominator row, then a Numerator row. The parts come in that order because the
                // rows follow name order. All three are shown, so the dialog has the combined
                // value next to the two parts read separately.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.AltitudeDenominator;
                mydata.listView1.Items.Add("GPS AltitudeDenominator");
                mydata.listView1.Items[14].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 15, the Numerator of the Altitude trio that began at 13.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.AltitudeNumerator;
                mydata.listView1.Items.Add("GPS AltitudeNumerator");
                mydata.listView1.Items[15].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 16. Ref rows are read and shown like any other; nothing here pairs a Ref
                // with its value, so the dialog lists GPS Altitude at 13 and GPS AltitudeRef at 16
                // as separate rows.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.AltitudeRef;
                mydata.listView1.Items.Add("GPS AltitudeRef");
                mydata.listView1.Items[16].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 17, a single row with no trio.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.AreaInformation;
                mydata.listView1.Items.Add("GPS AreaInformation");
                mydata.listView1.Items[17].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 18. This date is formatted by FormatForDisplay like the file dates at 4 to
                // 10.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Date;
                mydata.listView1.Items.Add("GPS Date");
                mydata.listView1.Items[18].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Four Dest quantities (Bearing, Distance, Latitude, Longitude) each take four
                // rows, value, Denominator, Numerator and Ref, so they fill indices 19 to 34,
                // which is 16 rows.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestBearing;
                mydata.listView1.Items.Add("GPS DestBearing");
                mydata.listView1.Items[19].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 20. Inside each four-row block the offsets are fixed: value +0,
                // Denominator +1, Numerator +2, Ref +3, here from base 19.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestBearingDenominator;
                mydata.listView1.Items.Add("GPS DestBearingDenominator");
                mydata.listView1.Items[20].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestBearingNumerator;
                mydata.listView1.Items.Add("GPS DestBearingNumerator");
                mydata.listView1.Items[21].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestBearingRef;
                mydata.listView1.Items.Add("GPS DestBearingRef");
                mydata.listView1.Items[22].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // DestDistance block, indices 23 to 26 (base 19 plus 4).
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestDistance;
                mydata.listView1.Items.Add("GPS DestDistance");
                mydata.listView1.Items[23].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestDistanceDenominator;
                mydata.listView1.Items.Add("GPS DestDistanceDenominator");
                mydata.listView1.Items[24].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestDistanceNumerator;
                mydata.listView1.Items.Add("GPS DestDistanceNumerator");
                mydata.listView1.Items[25].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestDistanceRef;
                mydata.listView1.Items.Add("GPS DestDistanceRef");
                mydata.listView1.Items[26].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // DestLatitude block, indices 27 to 30 (base 19 plus 8).
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestLatitude;
                mydata.listView1.Items.Add("GPS DestLatitude");
                mydata.listView1.Items[27].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestLatitudeDenominator;
                mydata.listView1.Items.Add("GPS DestLatitudeDenominator");
                mydata.listView1.Items[28].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestLatitudeNumerator;
                mydata.listView1.Items.Add("GPS DestLatitudeNumerator");
                mydata.listView1.Items[29].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestLatitudeRef;
                mydata.listView1.Items.Add("GPS DestLatitudeRef");
                mydata.listView1.Items[30].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // DestLongitude block, indices 31 to 34 (base 19 plus 12); its Ref at 34 is the
                // last Dest row.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestLongitude;
                mydata.listView1.Items.Add("GPS DestLongitude");
                mydata.listView1.Items[31].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestLongitudeDenominator;
                mydata.listView1.Items.Add("GPS DestLongitudeDenominator");
                mydata.listView1.Items[32].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestLongitudeNumerator;
                mydata.listView1.Items.Add("GPS DestLongitudeNumerator");
                mydata.listView1.Items[33].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DestLongitudeRef;
                mydata.listView1.Items.Add("GPS DestLongitudeRef");
                mydata.listView1.Items[34].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 35, a single row between the Dest blocks and the DOP trio.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Differential;
                mydata.listView1.Items.Add("GPS Differential");
                mydata.listView1.Items[35].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // DOP trio at 36 to 38. It has no Ref row, so the next group starts three rows
                // later, not four.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DOP;
                mydata.listView1.Items.Add("GPS DOP");
                mydata.listView1.Items[36].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DOPDenominator;
                mydata.listView1.Items.Add("GPS DOPDenominator");
                mydata.listView1.Items[37].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.DOPNumerator;
                mydata.listView1.Items.Add("GPS DOPNumerator");
                mydata.listView1.Items[38].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // ImgDirection block at 39 to 42, with the same value, Denominator, Numerator, Ref
                // layout as the Dest blocks.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.ImgDirection;
                mydata.listView1.Items.Add("GPS ImgDirection");
                mydata.listView1.Items[39].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.ImgDirectionDenominator;
                mydata.listView1.Items.Add("GPS ImgDirectionDenominator");
                mydata.listView1.Items[40].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.ImgDirectionNumerator;
                mydata.listView1.Items.Add("GPS ImgDirectionNumerator");
                mydata.listView1.Items[41].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.ImgDirectionRef;
                mydata.listView1.Items.Add("GPS ImgDirectionRef");
                mydata.listView1.Items[42].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Latitude block at 43 to 46. Its value at 43 and its Ref at 46 stay separate
                // rows.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Latitude;
                mydata.listView1.Items.Add("GPS Latitude");
                mydata.listView1.Items[43].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.LatitudeDenominator;
                mydata.listView1.Items.Add("GPS LatitudeDenominator");
                mydata.listView1.Items[44].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.LatitudeNumerator;
                mydata.listView1.Items.Add("GPS LatitudeNumerator");
                mydata.listView1.Items[45].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.LatitudeRef;
                mydata.listView1.Items.Add("GPS LatitudeRef");
                mydata.listView1.Items[46].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Longitude block at 47 to 50, the same layout as Latitude just above.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Longitude;
                mydata.listView1.Items.Add("GPS Longitude");
                mydata.listView1.Items[47].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.LongitudeDenominator;
                mydata.listView1.Items.Add("GPS LongitudeDenominator");
                mydata.listView1.Items[48].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.LongitudeNumerator;
                mydata.listView1.Items.Add("GPS LongitudeNumerator");
                mydata.listView1.Items[49].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.LongitudeRef;
                mydata.listView1.Items.Add("GPS LongitudeRef");
                mydata.listView1.Items[50].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Three single rows at 51 to 53 before Satellites at 54.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.MapDatum;
                mydata.listView1.Items.Add("GPS MapDatum");
                mydata.listView1.Items[51].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.MeasureMode;
                mydata.listView1.Items.Add("GPS MeasureMode");
                mydata.listView1.Items[52].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.ProcessingMethod;
                mydata.listView1.Items.Add("GPS ProcessingMethod");
                mydata.listView1.Items[53].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 54.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Satellites;
                mydata.listView1.Items.Add("GPS Satellites");
                mydata.listView1.Items[54].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Speed block at 55 to 58 (value, Denominator, Numerator, Ref).
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Speed;
                mydata.listView1.Items.Add("GPS Speed");
                mydata.listView1.Items[55].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.SpeedDenominator;
                mydata.listView1.Items.Add("GPS SpeedDenominator");
                mydata.listView1.Items[56].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.SpeedNumerator;
                mydata.listView1.Items.Add("GPS SpeedNumerator");
                mydata.listView1.Items[57].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.SpeedRef;
                mydata.listView1.Items.Add("GPS SpeedRef");
                mydata.listView1.Items[58].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 59, between the Speed and Track blocks.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Status;
                mydata.listView1.Items.Add("GPS Status");
                mydata.listView1.Items[59].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Track block at 60 to 63.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Track;
                mydata.listView1.Items.Add("GPS Track");
                mydata.listView1.Items[60].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.TrackDenominator;
                mydata.listView1.Items.Add("GPS TrackDenominator");
                mydata.listView1.Items[61].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.TrackNumerator;
                mydata.listView1.Items.Add("GPS TrackNumerator");
                mydata.listView1.Items[62].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.TrackRef;
                mydata.listView1.Items.Add("GPS TrackRef");
                mydata.listView1.Items[63].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 64, the last GPS row: 64 minus 13 plus 1 gives the 52 GPS rows.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.VersionID;
                mydata.listView1.Items.Add("GPS VersionID");
                mydata.listView1.Items[64].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Image rows run from index 65 to 78, which is 14 rows. They are read from
                // Properties.System.Image and labelled with an "Image " prefix.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.BitDepth;
                mydata.listView1.Items.Add("Image BitDepth");
                mydata.listView1.Items[65].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.ColorSpace;
                mydata.listView1.Items.Add("Image ColorSpace");
                mydata.listView1.Items[66].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // CompressedBitsPerPixel trio at 67 to 69, laid out like the GPS trios.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.CompressedBitsPerPixel;
                mydata.listView1.Items.Add("Image CompressedBitsPerPixel");
                mydata.listView1.Items[67].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.CompressedBitsPerPixelDenominator;
                mydata.listView1.Items.Add("Image CompressedBitsPerPixelDenominator");
                mydata.listView1.Items[68].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.CompressedBitsPerPixelNumerator;
                mydata.listView1.Items.Add("Image CompressedBitsPerPixelNumerator");
                mydata.listView1.Items[69].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 70. A number of properties also have a companion property whose name ends
                // in Text; each is read as its own row, so Compression at 70 and CompressionText
                // at 71 are separate entries.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.Compression;
                mydata.listView1.Items.Add("Image Compression");
                mydata.listView1.Items[70].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.CompressionText;
                mydata.listView1.Items.Add("Image CompressionText");
                mydata.listView1.Items[71].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 72.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.Dimensions;
                mydata.listView1.Items.Add("Image Dimensions");
                mydata.listView1.Items[72].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Resolution and size rows: horizontal at 73 and 74, ImageID at 75, ResolutionUnit
                // at 76, vertical at 77 and 78. They keep name order, so horizontal and vertical
                // are not side by side.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.HorizontalResolution;
                mydata.listView1.Items.Add("Image HorizontalResolution");
                mydata.listView1.Items[73].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.HorizontalSize;
                mydata.listView1.Items.Add("Image HorizontalSize");
                mydata.listView1.Items[74].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.ImageID;
                mydata.listView1.Items.Add("Image ImageID");
                mydata.listView1.Items[75].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.ResolutionUnit;
                mydata.listView1.Items.Add("Image ResolutionUnit");
                mydata.listView1.Items[76].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.VerticalResolution;
                mydata.listView1.Items.Add("Image VerticalResolution");
                mydata.listView1.Items[77].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 78, the last Image row: 78 minus 65 plus 1 gives 14.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Image.VerticalSize;
                mydata.listView1.Items.Add("Image VerticalSize");
                mydata.listView1.Items[78].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Four ungrouped rows again at 79 to 82, read directly from Properties.System and
                // labelled without a prefix.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Importance;
                mydata.listView1.Items.Add("Importance");
                mydata.listView1.Items[79].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 80. Whatever this property holds is shown as the single string
                // FormatForDisplay returns, in one cell.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Keywords;
                mydata.listView1.Items.Add("Keywords");
                mydata.listView1.Items[80].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Kind;
                mydata.listView1.Items.Add("Kind");
                mydata.listView1.Items[81].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 82; the Photo rows follow from 83.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Language;
                mydata.listView1.Items.Add("Language");
                mydata.listView1.Items[82].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Photo rows run from index 83 to 167, which is 85 rows. They are read from
                // Properties.System.Photo and labelled with a "Photo " prefix; their many value,
                // Denominator, Numerator trios follow the same layout as in the GPS group.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.Aperture;
                mydata.listView1.Items.Add("Photo Aperture");
                mydata.listView1.Items[83].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ApertureDenominator;
                mydata.listView1.Items.Add("Photo ApertureDenominator");
                mydata.listView1.Items[84].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ApertureNumerator;
                mydata.listView1.Items.Add("Photo ApertureNumerator");
                mydata.listView1.Items[85].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Brightness trio at 86 to 88.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.Brightness;
                mydata.listView1.Items.Add("Photo Brightness");
                mydata.listView1.Items[86].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.BrightnessDenominator;
                mydata.listView1.Items.Add("Photo BrightnessDenominator");
                mydata.listView1.Items[87].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.BrightnessNumerator;
                mydata.listView1.Items.Add("Photo BrightnessNumerator");
                mydata.listView1.Items[88].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Three camera rows at 89 to 91, each a single value with no trio.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.CameraManufacturer;
                mydata.listView1.Items.Add("Photo CameraManufacturer");
                mydata.listView1.Items[89].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.CameraModel;
                mydata.listView1.Items.Add("Photo CameraModel");
                mydata.listView1.Items[90].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.CameraSerialNumber;
                mydata.listView1.Items.Add("Photo CameraSerialNumber");
                mydata.listView1.Items[91].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Contrast at 92 and ContrastText at 93, one more pair of a value and its Text
                // companion.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.Contrast;
                mydata.listView1.Items.Add("Photo Contrast");
                mydata.listView1.Items[92].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ContrastText;
                mydata.listView1.Items.Add("Photo ContrastText");
                mydata.listView1.Items[93].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 94. The date is formatted by the property system like the other date rows.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.DateTaken;
                mydata.listView1.Items.Add("Photo DateTaken");
                mydata.listView1.Items[94].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // DigitalZoom trio at 95 to 97.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.DigitalZoom;
                mydata.listView1.Items.Add("Photo DigitalZoom");
                mydata.listView1.Items[95].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.DigitalZoomDenominator;
                mydata.listView1.Items.Add("Photo DigitalZoomDenominator");
                mydata.listView1.Items[96].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.DigitalZoomNumerator;
                mydata.listView1.Items.Add("Photo DigitalZoomNumerator");
                mydata.listView1.Items[97].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 98. Event sorts before EXIFVersion at 99 when compared without regard to
                // case, which keeps the rows in name order.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.Event;
                mydata.listView1.Items.Add("Photo Event");
                mydata.listView1.Items[98].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.EXIFVersion;
                mydata.listView1.Items.Add("Photo EXIFVersion");
                mydata.listView1.Items[99].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 100, where indices reach three digits: the ExposureBias trio at 100 to
                // 102.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureBias;
                mydata.listView1.Items.Add("Photo ExposureBias");
                mydata.listView1.Items[100].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureBiasDenominator;
                mydata.listView1.Items.Add("Photo ExposureBiasDenominator");
                mydata.listView1.Items[101].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureBiasNumerator;
                mydata.listView1.Items.Add("Photo ExposureBiasNumerator");
                mydata.listView1.Items[102].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // ExposureIndex trio at 103 to 105.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureIndex;
                mydata.listView1.Items.Add("Photo ExposureIndex");
                mydata.listView1.Items[103].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureIndexDenominator;
                mydata.listView1.Items.Add("Photo ExposureIndexDenominator");
                mydata.listView1.Items[104].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureIndexNumerator;
                mydata.listView1.Items.Add("Photo ExposureIndexNumerator");
                mydata.listView1.Items[105].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // ExposureProgram at 106 with its Text companion at 107.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureProgram;
                mydata.listView1.Items.Add("Photo ExposureProgram");
                mydata.listView1.Items[106].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureProgramText;
                mydata.listView1.Items.Add("Photo ExposureProgramText");
                mydata.listView1.Items[107].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // ExposureTime trio at 108 to 110.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureTime;
                mydata.listView1.Items.Add("Photo ExposureTime");
                mydata.listView1.Items[108].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureTimeDenominator;
                mydata.listView1.Items.Add("Photo ExposureTimeDenominator");
                mydata.listView1.Items[109].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureTimeNumerator;
                mydata.listView1.Items.Add("Photo ExposureTimeNumerator");
                mydata.listView1.Items[110].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Flash rows at 111 to 117: Flash, the FlashEnergy trio at 112 to 114,
                // FlashManufacturer, FlashModel and FlashText at 117.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.Flash;
                mydata.listView1.Items.Add("Photo Flash");
                mydata.listView1.Items[111].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FlashEnergy;
                mydata.listView1.Items.Add("Photo FlashEnergy");
                mydata.listView1.Items[112].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FlashEnergyDenominator;
                mydata.listView1.Items.Add("Photo FlashEnergyDenominator");
                mydata.listView1.Items[113].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FlashEnergyNumerator;
                mydata.listView1.Items.Add("Photo FlashEnergyNumerator");
                mydata.listView1.Items[114].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FlashManufacturer;
                mydata.listView1.Items.Add("Photo FlashManufacturer");
                mydata.listView1.Items[115].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FlashModel;
                mydata.listView1.Items.Add("Photo FlashModel");
                mydata.listView1.Items[116].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FlashText;
                mydata.listView1.Items.Add("Photo FlashText");
                mydata.listView1.Items[117].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // FNumber trio at 118 to 120. It comes after the Flash rows because "Fl" sorts
                // before "FN" without regard to case.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FNumber;
                mydata.listView1.Items.Add("Photo FNumber");
                mydata.listView1.Items[118].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FNumberDenominator;
                mydata.listView1.Items.Add("Photo FNumberDenominator");
                mydata.listView1.Items[119].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FNumberNumerator;
                mydata.listView1.Items.Add("Photo FNumberNumerator");
                mydata.listView1.Items[120].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // FocalLength rows at 121 to 124. Name order puts FocalLengthInFilm at 123,
                // between the Denominator at 122 and the Numerator at 124, so this trio is not
                // contiguous.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FocalLength;
                mydata.listView1.Items.Add("Photo FocalLength");
                mydata.listView1.Items[121].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FocalLengthDenominator;
                mydata.listView1.Items.Add("Photo FocalLengthDenominator");
                mydata.listView1.Items[122].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FocalLengthInFilm;
                mydata.listView1.Items.Add("Photo FocalLengthInFilm");
                mydata.listView1.Items[123].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FocalLengthNumerator;
                mydata.listView1.Items.Add("Photo FocalLengthNumerator");
                mydata.listView1.Items[124].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // FocalPlaneXResolution trio at 125 to 127.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FocalPlaneXResolution;
                mydata.listView1.Items.Add("Photo FocalPlaneXResolution");
                mydata.listView1.Items[125].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FocalPlaneXResolutionDenominator;
                mydata.listView1.Items.Add("Photo FocalPlaneXResolutionDenominator");
                mydata.listView1.Items[126].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FocalPlaneXResolutionNumerator;
                mydata.listView1.Items.Add("Photo FocalPlaneXResolutionNumerator");
                mydata.listView1.Items[127].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // FocalPlaneYResolution trio at 128 to 130.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FocalPlaneYResolution;
                mydata.listView1.Items.Add("Photo FocalPlaneYResolution");
                mydata.listView1.Items[128].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FocalPlaneYResolutionDenominator;
                mydata.listView1.Items.Add("Photo FocalPlaneYResolutionDenominator");
                mydata.listView1.Items[129].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FocalPlaneYResolutionNumerator;
                mydata.listView1.Items.Add("Photo FocalPlaneYResolutionNumerator");
                mydata.listView1.Items[130].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // GainControl rows at 131 to 134: the trio, then the Text companion.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.GainControl;
                mydata.listView1.Items.Add("Photo GainControl");
                mydata.listView1.Items[131].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.GainControlDenominator;
                mydata.listView1.Items.Add("Photo GainControlDenominator");
                mydata.listView1.Items[132].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.GainControlNumerator;
                mydata.listView1.Items.Add("Photo GainControlNumerator");
                mydata.listView1.Items[133].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.GainControlText;
                mydata.listView1.Items.Add("Photo GainControlText");
                mydata.listView1.Items[134].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 135.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ISOSpeed;
                mydata.listView1.Items.Add("Photo ISOSpeed");
                mydata.listView1.Items[135].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Lens rows at 136 and 137, then LightSource at 138.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.LensManufacturer;
                mydata.listView1.Items.Add("Photo LensManufacturer");
                mydata.listView1.Items[136].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.LensModel;
                mydata.listView1.Items.Add("Photo LensModel");
                mydata.listView1.Items[137].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.LightSource;
                mydata.listView1.Items.Add("Photo LightSource");
                mydata.listView1.Items[138].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // MakerNote at 139 and MakerNoteOffset at 140, each shown as whatever text
                // FormatForDisplay returns.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.MakerNote;
                mydata.listView1.Items.Add("Photo MakerNote");
                mydata.listView1.Items[139].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.MakerNoteOffset;
                mydata.listView1.Items.Add("Photo MakerNoteOffset");
                mydata.listView1.Items[140].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // MaxAperture trio at 141 to 143.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.MaxAperture;
                mydata.listView1.Items.Add("Photo MaxAperture");
                mydata.listView1.Items[141].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.MaxApertureDenominator;
                mydata.listView1.Items.Add("Photo MaxApertureDenominator");
                mydata.listView1.Items[142].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.MaxApertureNumerator;
                mydata.listView1.Items.Add("Photo MaxApertureNumerator");
                mydata.listView1.Items[143].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // MeteringMode at 144 with its Text companion at 145.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.MeteringMode;
                mydata.listView1.Items.Add("Photo MeteringMode");
                mydata.listView1.Items[144].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.MeteringModeText;
                mydata.listView1.Items.Add("Photo MeteringModeText");
                mydata.listView1.Items[145].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Orientation at 146 with its Text companion at 147.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.Orientation;
                mydata.listView1.Items.Add("Photo Orientation");
                mydata.listView1.Items[146].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.OrientationText;
                mydata.listView1.Items.Add("Photo OrientationText");
                mydata.listView1.Items[147].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 148.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.PeopleNames;
                mydata.listView1.Items.Add("Photo PeopleNames");
                mydata.listView1.Items[148].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // PhotometricInterpretation at 149 with its Text companion at 150.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.PhotometricInterpretation;
                mydata.listView1.Items.Add("Photo PhotometricInterpretation");
                mydata.listView1.Items[149].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.PhotometricInterpretationText;
                mydata.listView1.Items.Add("Photo PhotometricInterpretationText");
                mydata.listView1.Items[150].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // ProgramMode at 151 with its Text companion at 152.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ProgramMode;
                mydata.listView1.Items.Add("Photo ProgramMode");
                mydata.listView1.Items[151].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ProgramModeText;
                mydata.listView1.Items.Add("Photo ProgramModeText");
                mydata.listView1.Items[152].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 153.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.RelatedSoundFile;
                mydata.listView1.Items.Add("Photo RelatedSoundFile");
                mydata.listView1.Items[153].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Saturation at 154 and Sharpness at 156, each followed by its Text companion.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.Saturation;
                mydata.listView1.Items.Add("Photo Saturation");
                mydata.listView1.Items[154].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.SaturationText;
                mydata.listView1.Items.Add("Photo SaturationText");
                mydata.listView1.Items[155].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.Sharpness;
                mydata.listView1.Items.Add("Photo Sharpness");
                mydata.listView1.Items[156].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.SharpnessText;
                mydata.listView1.Items.Add("Photo SharpnessText");
                mydata.listView1.Items[157].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // ShutterSpeed trio at 158 to 160.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ShutterSpeed;
                mydata.listView1.Items.Add("Photo ShutterSpeed");
                mydata.listView1.Items[158].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ShutterSpeedDenominator;
                mydata.listView1.Items.Add("Photo ShutterSpeedDenominator");
                mydata.listView1.Items[159].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ShutterSpeedNumerator;
                mydata.listView1.Items.Add("Photo ShutterSpeedNumerator");
                mydata.listView1.Items[160].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // SubjectDistance trio at 161 to 163.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.SubjectDistance;
                mydata.listView1.Items.Add("Photo SubjectDistance");
                mydata.listView1.Items[161].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.SubjectDistanceDenominator;
                mydata.listView1.Items.Add("Photo SubjectDistanceDenominator");
                mydata.listView1.Items[162].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.SubjectDistanceNumerator;
                mydata.listView1.Items.Add("Photo SubjectDistanceNumerator");
                mydata.listView1.Items[163].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 164, then TranscodedForSync at 165.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.TagViewAggregate;
                mydata.listView1.Items.Add("Photo TagViewAggregate");
                mydata.listView1.Items[164].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.TranscodedForSync;
                mydata.listView1.Items.Add("Photo TranscodedForSync");
                mydata.listView1.Items[165].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // WhiteBalance at 166 with its Text companion at 167, the last Photo row: 167
                // minus 83 plus 1 gives 85.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.WhiteBalance;
                mydata.listView1.Items.Add("Photo WhiteBalance");
                mydata.listView1.Items[166].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.WhiteBalanceText;
                mydata.listView1.Items.Add("Photo WhiteBalanceText");
                mydata.listView1.Items[167].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 168, right after the Photo rows and read directly from Properties.System.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.SimpleRating;
                mydata.listView1.Items.Add("SimpleRating");
                // SimpleRating is the only row read through ValueAsObject instead of
                // FormatForDisplay. It shows the stored value as .NET's ToString renders it, not
                // as Windows displays it. A picture with no rating has a null value, which
                // Convert.ToString shows as an empty value.
                mydata.listView1.Items[168].SubItems.Add(System.Convert.ToString(prop.ValueAsObject));

                // Index 169.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Title;
                mydata.listView1.Items.Add("Title");
                mydata.listView1.Items[169].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));

                // Index 170, the last row, so 171 rows are added when every read succeeds. A
                // property added after this one would take index 171, while one inserted earlier
                // would shift every later index by one.
                prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Trademarks;
                mydata.listView1.Items.Add("Trademarks");
                mydata.listView1.Items[170].SubItems.Add(prop.FormatForDisplay(PropertyDescriptionFormat.None));
            }

            catch
            {
            }
            // Reached both when every row succeeded and when a read threw, because the empty catch
            // lets control fall through. ShowDialog opens the dialog modally, so the handler does
            // not return until the user closes it.
            mydata.ShowDialog();
        }
    }
}
