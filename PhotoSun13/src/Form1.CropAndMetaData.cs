/*
 * Carries out the editor's resize, rotate, crop and straighten commands on srcBitmap, draws the
 * interactive crop rectangle, and fills a metadata dialog from the Windows shell property system.
 * The crop rectangle rect is kept in pictureBox3 client coordinates, bounded by the displayed
 * image area Brec. The crop handler maps it back to bitmap pixels through Zfactor and the Mrec
 * offset. Each committed edit calls History_BackSystem with a localized label and sets
 * changeAlert. The flags cropRect, straighten, redeyes, updating and text_changed are shared
 * between the handlers, and the caption of buttonum2 decides whether the crop panel acts as crop
 * or straighten.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Resources;
using Facebook;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Timers;
using System.Dynamic;
using WMPLib;
using System.Linq;
using System.Xml.Linq;
using System.Drawing.Text;
using Microsoft.WindowsAPICodePack.Shell;

namespace PhotoSun_13
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Left click only. The resize is applied only if a size box changed since text_changed was
		/// last cleared; otherwise the rsz dialog is simply closed. After resizing, the history
		/// list is trimmed and a new entry is added, and selection index 0 is restored.
		/// </summary>
		private void spc_ResizeButton(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (text_changed == true)
				{
					ResizeImageEvent();
					pictureBox3.Invalidate();
					History_List_RemoveAt();
					History_BackSystem(Res_manager.GetString("resize", Res_Lang));
					// Index 0 matters to Cancel_PanelCrop, which turns the selected index into a
					// history file number as Count - 1 - SelectedIndex.
					historyIndex = 0;
					undoToolStripMenuItem.Enabled = true;
					printToolStripMenuItem2.Enabled = true;
					historyListBox1.SelectedIndex = 0;
					changeAlert = true;
				}
				else
				{
					rsz.Close();
				}
			}
		}

		/// <summary>
		/// textBox2 holds the height and textBox1 the width. With the ratio box checked, the width
		/// is recomputed from the typed height using integer division and is clamped to 1..5000.
		/// For example, on a 4000x3000 bitmap, typing 600 gives 600*4000/3000 = 800.
		/// </summary>
		void textBox2_TextChanged(object sender, EventArgs e)
		{
			if (!updating)
			{
				if (rsz.ratioCheck.Checked == true)
				{
					try
					{
						// Empty or non-numeric text makes Parse throw; the catch leaves the other
						// box untouched.
						int val = Int32.Parse(rsz.textBox2.Text);

						// The guard stops textBox1_TextChanged, which fires from this assignment,
						// from writing back into textBox2 and looping.
						updating = true;
						rsz.textBox1.Text = Math.Max(1, Math.Min(5000, val * srcBitmap.Width / srcBitmap.Height)).ToString();
						updating = false;
					}
					catch (Exception) { }
				}
			}
			// Set even for programmatic changes made by the partner handler, so either box marks
			// the dialog as edited.
			text_changed = true;
		}

		/// <summary>
		/// Mirror of textBox2_TextChanged that derives the height from the width. For example, on a
		/// 4000x3000 bitmap, typing 800 gives 800*3000/4000 = 600, clamped to 1..5000.
		/// </summary>
		void textBox1_TextChanged(object sender, EventArgs e)
		{
			if (!updating)
			{
				if (rsz.ratioCheck.Checked == true)
				{
					try
					{
						int val = Int32.Parse(rsz.textBox1.Text);

						updating = true;
						rsz.textBox2.Text = Math.Max(1, Math.Min(5000, val * srcBitmap.Height / srcBitmap.Width)).ToString();
						updating = false;
					}
					catch (Exception) { }
				}
			}
			text_changed = true;
		}

		/// <summary>
		/// Rotates srcBitmap in place by 270 degrees clockwise, which is a quarter turn
		/// counter-clockwise. It then refreshes the preview, records history, and drops the red-eye
		/// and crop button states so no tool stays armed on the rotated image.
		/// </summary>
		private void Rotate()
		{
			srcBitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
			previewPicture1.Picture = srcBitmap;
			pictureBox3.Invalidate();
			History_BackSystem(Res_manager.GetString("rotate", Res_Lang));
			toolBarButton8.selected = false;
			toolBarButton8.Invalidate();
			redeyes = false;
			toolBarButton14.selected = false;
			toolBarButton14.Invalidate();
			pictureBox3.Cursor = Cursors.Default;
			changeAlert = true;
		}

		private void toolBarButton10_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Any open crop or straighten session is cancelled first, so its rectangle is not
				// left over the rotated picture.
				Cancel_PanelCrop();
				Rotate();
			}
		}

		/// <summary>
		/// Toggles crop mode. Opening it cancels other sessions and places a starting rectangle
		/// centred in pictureBox3 at a quarter of Brec's size. Closing it hides the panel and
		/// repaints.
		/// </summary>
		private void toolBarButton14_MouseClick(object sender, MouseEventArgs e)
		{
			if (toolBarButton14.selected == false)
			{
				Cancel_PanelCrop();
				mIsClick = false;
				panel_Crop.Visible = true;
				// Example: with pictureBox3 at 800x600 and Brec at 640x480, the rectangle is
				// 160x120 at (400-80, 300-60) = (320, 240).
				rect = new Rectangle(((pictureBox3.Width / 2) - (int)(Brec.Width / 4) / 2), ((pictureBox3.Height / 2) - (int)Brec.Height / 4 / 2), (int)Brec.Width / 4, (int)Brec.Height / 4);
				cropRect = true;
				// This caption is what buttonum2_MouseClick and Cancel_PanelCrop test to tell crop
				// from straighten.
				buttonum2.Text = Res_manager.GetString("crop", Res_Lang);
				InvalidateBitmap();
			}
			else
			{
				cropRect = false;
				panel_Crop.Visible = false;
				InvalidateBitmap();
			}
			panel13.Visible = false;
			toolBarButton8.selected = false;
			toolBarButton8.Invalidate();
			redeyes = false;
		}

		/// <summary>
		/// Leaves both crop and straighten modes, clears their toolbar buttons, and hides the
		/// panel. When the panel caption says straighten, srcBitmap is reloaded from the history
		/// file of the selected entry, which discards the straightening applied so far.
		/// </summary>
		void Cancel_PanelCrop()
		{
			cropRect = false;
			straighten = false;
			toolBarButton14.selected = false;
			toolBarButton14.Invalidate();
			toolBarButton6.selected = false;
			toolBarButton6.Invalidate();
			InvalidateBitmap();
			panel_Crop.Visible = false;

			if (buttonum2.Text == Res_manager.GetString("straighten", Res_Lang))
			{
				// The file name is the history number plus the current file's extension. For
				// example, with 5 history items and index 0 selected, the file is "4" followed by
				// fli.Extension in the PhotoSun 14 folder under Templates.
				srcBitmap = new Bitmap(Image.FromFile(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + (historyListBox1.Items.Count - 1 - historyListBox1.SelectedIndex).ToString() + fli.Extension));
				trackBarS1.Value = 0;
				label29.Text = trackBarS1.Value.ToString();
				img.Dispose();
			}
		}

		private void buttonum3_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Cancel_PanelCrop();
			}
		}

		/// <summary>
		/// Commits the crop panel. In straighten mode StraightImage(false) runs first, then the
		/// same rectangle copy is applied. Afterwards the preview is rebuilt, both modes are
		/// cleared, and history gets a crop or straighten entry depending on the caption.
		/// </summary>
		private void buttonum2_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (buttonum2.Text == Res_manager.GetString("straighten", Res_Lang))
				{
					StraightImage(false);
				}
				try
				{
					try
					{
						// Maps screen coordinates to bitmap pixels: subtract the image origin
						// Brec, divide by Zfactor, then add the visible offset Mrec. For example,
						// with rect.X 320, Brec.X 80, Zfactor 2 and Mrec.X 0, the source X is 120,
						// and a width of 160 becomes 80. Bitmap.Clone throws when the area falls
						// outside the bitmap.
						srcBitmap = srcBitmap.Clone(new System.Drawing.RectangleF(((rect.X - Brec.X) / Zfactor) + Mrec.X, ((rect.Y - Brec.Y) / Zfactor) + Mrec.Y, (rect.Width / Zfactor), (rect.Height / Zfactor)), srcBitmap.PixelFormat);
					}
					catch
					{
						try
						{
							// The retry shifts the area one pixel right and down. If it throws as
							// well, srcBitmap keeps its previous content and the steps below still
							// run.
							srcBitmap = srcBitmap.Clone(new System.Drawing.RectangleF(((rect.X + 1 - Brec.X) / Zfactor) + Mrec.X, ((rect.Y + 1 - Brec.Y) / Zfactor) + Mrec.Y, (rect.Width / Zfactor), (rect.Height / Zfactor)), srcBitmap.PixelFormat);
						}


						catch
						{
						}
					}
				}
				finally
				{
				}
				// The preview gets a thumbnail scaled to the preview control's height rather than
				// the full bitmap.
				previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);
				straighten = false;
				cropRect = false;
				toolBarButton14.selected = false;
				toolBarButton14.Invalidate();
				toolBarButton6.selected = false;
				toolBarButton6.Invalidate();

				InvalidateBitmap();
				previewPicture1.Invalidate();
				panel_Crop.Visible = false;
				changeAlert = true;

				// This still reads the caption set when the panel was opened, so the label matches
				// the mode that was active.
				if (buttonum2.Text == Res_manager.GetString("crop", Res_Lang))
				{
					History_BackSystem(Res_manager.GetString("crop", Res_Lang));
				}
				else
				{
					History_BackSystem(Res_manager.GetString("straighten", Res_Lang));
					// In straighten mode the angle slider and its label go back to 0 and the
					// working image img is released.
					trackBarS1.Value = 0;
					label29.Text = trackBarS1.Value.ToString();
					img.Dispose();
				}
			}
		}

		/// <summary>
		/// Paints the crop frame: a white outline, a black outline inset by one pixel, and a
		/// translucent 3-pixel dark border just outside. Then it draws eight handle images at the
		/// positions from GetRect. Images 0 to 3 are the corners, image 4 serves both side middles
		/// and image 5 both top and bottom middles, so imageList1 needs at least six entries.
		/// </summary>
		public void Draw(Graphics g)
		{
			Pen p1 = new Pen(Color.White);
			g.DrawRectangle(p1, rect);
			Pen p2 = new Pen(Color.Black);
			g.DrawRectangle(p2, new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2));
			Pen pen3 = new Pen(Color.FromArgb(100, Color.Black), 3.0f);
			g.DrawRectangle(pen3, new Rectangle(rect.X - 3, rect.Y - 3, rect.Width + 5, rect.Height + 5));
			p2.Dispose();
			p1.Dispose();
			pen3.Dispose();

			if (imageList1.Images[0] != null)
			{
				g.DrawImage(imageList1.Images[0], GetRect(PosSizableRect.LeftUp));
				g.DrawImage(imageList1.Images[1], GetRect(PosSizableRect.LeftBottom));
				g.DrawImage(imageList1.Images[2], GetRect(PosSizableRect.RightUp));
				g.DrawImage(imageList1.Images[3], GetRect(PosSizableRect.RightBottom));
				g.DrawImage(imageList1.Images[4], GetRect(PosSizableRect.LeftMiddle));
				g.DrawImage(imageList1.Images[4], GetRect(PosSizableRect.RightMiddle));
				g.DrawImage(imageList1.Images[5], GetRect(PosSizableRect.UpMiddle));
				g.DrawImage(imageList1.Images[5], GetRect(PosSizableRect.BottomMiddle));
			}
		}

		/// <summary>
		/// Clamps rect inside Brec. Left and top edges are snapped to Brec, non-positive sizes are
		/// replaced, and overhanging right or bottom edges are trimmed to one pixel inside Brec.
		/// For example, with Brec.X 80 and width 640 (right edge 720), a rect at X 600 with width
		/// 200 gets width 720-600-1 = 119.
		/// </summary>
		private void TestIfRectInsideArea()
		{
			if (rect.X < Brec.X)
				rect.X = (int)Brec.X;

			if (rect.Y < Brec.Y)
				rect.Y = (int)Brec.Y;

			if (rect.Width <= 0)
				rect.Width = (int)Brec.X + 1;

			if (rect.Height <= 0)
				rect.Height = (int)Brec.Y + 1;

			if ((rect.X + rect.Width) > (Brec.X + Brec.Width))
			{
				rect.Width = (int)(Brec.Width + Brec.X) - rect.X - 1;
			}
			if ((rect.Y + rect.Height) > (Brec.Y + Brec.Height))
			{
				rect.Height = (int)(Brec.Height + Brec.Y) - rect.Y - 1;
			}
		}

		#region Calculation

		/// <summary>
		/// Builds a square sizeNodeRect pixels wide centred on (x, y). With sizeNodeRect 8 it spans
		/// x-4 to x+4.
		/// </summary>
		private Rectangle CreateRectSizableNode(int x, int y)
		{
			return new Rectangle(x - sizeNodeRect / 2, y - sizeNodeRect / 2, sizeNodeRect, sizeNodeRect);
		}

		/// <summary>
		/// Gives the hit box of each handle. Corner handles sit 2 pixels inside the rectangle,
		/// while the side-middle handles sit 2 pixels outside it. The default case returns an empty
		/// rectangle, which contains no point, so None is never hit.
		/// </summary>
		private Rectangle GetRect(PosSizableRect p)
		{
			switch (p)
			{
				case PosSizableRect.LeftUp:
					return CreateRectSizableNode(rect.X + 2, rect.Y + 2);

				case PosSizableRect.LeftMiddle:
					return CreateRectSizableNode(rect.X - 2, rect.Y + rect.Height / 2);

				case PosSizableRect.LeftBottom:
					return CreateRectSizableNode(rect.X + 2, rect.Y + rect.Height - 2);

				case PosSizableRect.BottomMiddle:
					return CreateRectSizableNode(rect.X + rect.Width / 2, rect.Y + rect.Height + 2);

				case PosSizableRect.RightUp:
					return CreateRectSizableNode(rect.X + rect.Width - 2, rect.Y + 2);

				case PosSizableRect.RightBottom:
					return CreateRectSizableNode(rect.X + rect.Width - 2, rect.Y + rect.Height - 2);

				case PosSizableRect.RightMiddle:
					return CreateRectSizableNode(rect.X + rect.Width + 2, rect.Y + rect.Height / 2);

				case PosSizableRect.UpMiddle:
					return CreateRectSizableNode(rect.X + rect.Width / 2, rect.Y - 2);

				default:
					return new Rectangle();
			}
		}

		/// <summary>
		/// Tests handles in the order Enum.GetValues yields them, and the first one containing p
		/// wins where handles overlap on a small rectangle. Returns None when p is over no handle.
		/// </summary>
		private PosSizableRect GetNodeSelectable(Point p)
		{
			foreach (PosSizableRect pIt in Enum.GetValues(typeof(PosSizableRect)))
			{
				if (GetRect(pIt).Contains(p)) return pIt;
			}
			return PosSizableRect.None;
		}

		private void ChangeCursor(Point p)
		{
			pictureBox3.Cursor = GetCursor(GetNodeSelectable(p));
		}

		/// <summary>
		/// Matches each handle to a resize cursor along the direction it drags: diagonals for
		/// corners, horizontal for left and right middles, vertical for top and bottom middles.
		/// </summary>
		private Cursor GetCursor(PosSizableRect p)
		{
			switch (p)
			{
				case PosSizableRect.LeftUp:
					return Cursors.SizeNWSE;

				case PosSizableRect.LeftMiddle:
					return Cursors.SizeWE;

				case PosSizableRect.LeftBottom:
					return Cursors.SizeNESW;

				case PosSizableRect.BottomMiddle:
					return Cursors.SizeNS;

				case PosSizableRect.RightUp:
					return Cursors.SizeNESW;

				case PosSizableRect.RightBottom:
					return Cursors.SizeNWSE;

				case PosSizableRect.RightMiddle:
					return Cursors.SizeWE;

				case PosSizableRect.UpMiddle:
					return Cursors.SizeNS;

				default:
					return Cursors.Default;
			}
		}

		/// <summary>
		/// Darkens the image outside the crop area with 180-alpha black over Brec. The excluded
		/// rectangle is recm grown by 3 pixels on each side so the dark border drawn by Draw is not
		/// covered. The exclusion stays on gr after return, so later drawing on gr is clipped the
		/// same way.
		/// </summary>
		public void DrawOutCropArea(Rectangle recm, Graphics gr)
		{
			Brush aBrush = new Pen(Color.FromArgb(180, Color.Black)).Brush;
			gr.ExcludeClip(new Rectangle(recm.X - 3, recm.Y - 3, recm.Width + 6, recm.Height + 6));
			gr.FillRectangle(aBrush, Brec);
			aBrush.Dispose();
		}

		/// <summary>
		/// Normalizes two drag points into a rectangle with positive size, whichever way the mouse
		/// moved. The result is kept both in client coordinates (rc1) and screen coordinates (rc).
		/// For example, points (50,40) and (10,90) give X 10, Width 40, Y 40, Height 50.
		/// </summary>
		private void MyDrawReversibleRectangle(Point p1, Point p2, Graphics gr)
		{
			gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
			gr.SmoothingMode = SmoothingMode.HighQuality;
			gr.CompositingQuality = CompositingQuality.HighQuality;

			rc1 = new Rectangle();
			if (p1.X < p2.X)
			{
				rc1.X = p1.X;
				rc1.Width = p2.X - p1.X;
			}
			else
			{
				rc1.X = p2.X;
				rc1.Width = p1.X - p2.X;
			}
			if (p1.Y < p2.Y)
			{
				rc1.Y = p1.Y;
				rc1.Height = p2.Y - p1.Y;
			}
			else
			{
				rc1.Y = p2.Y;
				rc1.Height = p1.Y - p2.Y;
			}

			// In red-eye mode the selection is shown as a white ellipse inside rc1.
			if (redeyes == true)
			{
				Pen pn4 = new Pen(Color.White, 2.0f);
				gr.DrawEllipse(pn4, rc1);
				pn4.Dispose();
			}

			// Convert the points to screen coordinates.
			rc = new Rectangle();
			p1 = pictureBox3.PointToScreen(p1);
			p2 = pictureBox3.PointToScreen(p2);
			if (p1.X < p2.X)
			{
				rc.X = p1.X;
				rc.Width = p2.X - p1.X;
			}
			else
			{
				rc.X = p2.X;
				rc.Width = p1.X - p2.X;
			}
			if (p1.Y < p2.Y)
			{
				rc.Y = p1.Y;
				rc.Height = p2.Y - p1.Y;
			}
			else
			{
				rc.Y = p2.Y;
				rc.Height = p1.Y - p2.Y;
			}
		}

		/// <summary>
		/// Formats the size of fli with truncating integer division. 1024 bytes or fewer stay in
		/// bytes, so 1024 gives "1024 Byte". 1,536,000 gives "1500 KB", and 5,242,880 gives "5 MB".
		/// </summary>
		public string FileSize(System.IO.FileInfo fileInfo)
		{
			long dSize = fli.Length;

			if (dSize <= 1024)
			{
				fileSizeText = dSize.ToString() + " Byte";
			}
			else if (dSize < 1024 * 1024)
			{
				fileSizeText = (dSize / 1024).ToString() + " KB";
			}
			else if (dSize < 1024 * 1024 * 1024)
			{
				fileSizeText = (dSize / (1024 * 1024)).ToString() + " MB";
			}
			else if (dSize < 1024 * 1024 * 1024 * (long)1024)
			{
				fileSizeText = (dSize / (1024 * 1024 * 1024)).ToString() + " GB";
			}

			return fileSizeText;
		}

		/// <summary>
		/// Opens the metadata dialog for the current file. The name is shown without its extension,
		/// the dimensions come from the edited srcBitmap, and the size comes from FileSize. Each
		/// shell property is read in its own try, so a missing one leaves its field blank, or "-"
		/// for the exposure values, without stopping the others.
		/// </summary>
		private void buttonum1_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				frm_Met = new Form_MetaData(this);
				// A name with no dot makes Remove(-1) throw, which the outer catch reports in a
				// message box.
				frm_Met.label1.Text = fli.Name.Remove(fli.Name.LastIndexOf("."));
				frm_Met.label6.Text = srcBitmap.Width.ToString() + "x" + srcBitmap.Height.ToString();
				frm_Met.label7.Text = FileSize(fli);

				#region "Metadata"

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.DateTaken;
					// Uses the raw value's ToString rather than the shell display format, unlike
					// most fields below.
					frm_Met.maskedTextBox1.Text = prop.ValueAsObject.ToString();
				}
				catch { }

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.TagViewAggregate;
					frm_Met.textBox2.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch { }

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Title;
					frm_Met.textBox3.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch { }

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Author;
					frm_Met.textBox4.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch { }

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Comment;
					frm_Met.textBox5.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch { }

				try
				{
					// When the property has no value, ValueAsObject is null and the catch leaves
					// the box empty.
					frm_Met.textBox6.Text = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.CameraManufacturer.ValueAsObject.ToString();
				}
				catch
				{
				}

				try
				{
				prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.CameraModel;
				frm_Met.textBox7.Text = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.CameraModel.ValueAsObject.ToString();
				}
				catch { }

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Subject;
					frm_Met.textBox8.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch { }

				try { frm_Met.textBox9.Text = fli.CreationTime.ToShortDateString(); }
				catch { }

				try { frm_Met.textBox10.Text = fli.LastWriteTime.ToShortDateString(); }
				catch { }

				try { frm_Met.label16.Text = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ISOSpeed.Value.ToString(); }
				catch { frm_Met.label16.Text = "-"; }

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FNumber;
					frm_Met.label17.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch
				{
					frm_Met.label17.Text = "-";
				}

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureBias;
					frm_Met.label18.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch
				{
					frm_Met.label18.Text = "-";
				}

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FocalLength;
					frm_Met.label19.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch
				{
					frm_Met.label19.Text = "-";
				}

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.ExposureTime;
					frm_Met.label20.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch
				{
					frm_Met.label20.Text = "-";
				}

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.MaxAperture;
					frm_Met.label21.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch
				{
					frm_Met.label21.Text = "-";
				}


				try
				{
					// Read by its canonical property name. Convert.ToInt32 turns a null value into
					// 0, so an unrated file selects no stars.
					prop = ShellObject.FromParsingName(fli.FullName).Properties.GetProperty("System.SimpleRating");
					frm_Met.ratingStar1.m_selectedStar = Convert.ToInt32(prop.ValueAsObject);
				}
				catch { }
				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Copyright;
					frm_Met.textBox11.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch { }
				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FlashManufacturer;
					frm_Met.textBox1.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch { }
				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.FlashModel;
					frm_Met.textBox13.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch { }

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.CameraSerialNumber;
					frm_Met.textBox12.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch { }

				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.LensManufacturer;
					frm_Met.textBox15.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch { }
				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.Photo.LensModel;
					frm_Met.textBox14.Text = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
				}
				catch { }
				#endregion
				#region "GPS"

				// Cleared first, so a picture without GPS shows none of the last picture's.
				latitude = latitudeRef = longitude = longitudeRef = gpsPosition = GPS_VersionID = satellites = altitude = differential = null;
				// All GPS reads share one try, so a failure at any step, such as a latitude with
				// no ";" separators, skips every later GPS field, which then stays null.
				try
				{
					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Latitude;
					latitude = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);

					// Expects the display string as parts separated by "; ". The text before the
					// first ";" is degrees. The rest is split again; the latitude seconds are
					// rounded, while the minutes and the longitude parts are kept as text.
					lat = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default).Substring(0, prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default).IndexOf(";", 0));
					lat1 = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default).Remove(0, prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default).IndexOf(";", 0) + 2);
					lat2 = lat1.Substring(0, lat1.IndexOf(";", 0));
					// Example: a display string of "47; 36; 21.4" gives lat "47", lat2 "36" and
					// lat3 "21".
					lat3 = Math.Round(Convert.ToDouble(lat1.Remove(0, lat1.IndexOf(";", 0) + 2))).ToString();

					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Longitude;
					longitude = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
					lon = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default).Substring(0, prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default).IndexOf(";", 0));
					lon1 = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default).Remove(0, prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default).IndexOf(";", 0) + 2);
					lon2 = lon1.Substring(0, lon1.IndexOf(";", 0));
					lon3 = lon1.Remove(0, lon1.IndexOf(";", 0) + 2);

					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.LongitudeRef;
					longitudeRef = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
					// Only the degrees part gets a sign; other reference values leave it unsigned.
					if (longitudeRef == "W")
					{
						lon = "-" + lon;
					}
					else if (longitudeRef == "E")
					{
						lon = "+" + lon;
					}

					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.LatitudeRef;
					latitudeRef = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);
					if (latitudeRef == "S")
					{
						lat = "-" + lat;
					}
					else if (latitudeRef == "N")
					{
						lat = "+" + lat;
					}

					// Joins the parts as degrees, minutes and seconds, with a comma between
					// latitude and longitude. For example: "+47 36 21,-122 19 55.2".
					gpsPosition = lat + " " + lat2 + " " + lat3 + "," + lon + " " + lon2 + " " + lon3;



					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.VersionID;
					GPS_VersionID = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);

					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Satellites;
					satellites = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);

					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Altitude;
					altitude = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);

					prop = ShellObject.FromParsingName(fli.FullName).Properties.System.GPS.Differential;
					differential = prop.FormatForDisplay(Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyDescriptionFormat.Default);


				}
				catch { }
				#endregion

				// The handlers are attached to the newly created dialog before ShowDialog, which
				// blocks until the dialog closes.
				frm_Met.specialButton3.MouseClick += (specialButton3_MouseClick);
				frm_Met.specialButton2.MouseClick += (specialButton2_MouseClick);
				frm_Met.specialButton4.MouseClick += (specialButton4_MouseClick);
				frm_Met.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "PhotoSun 14", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
