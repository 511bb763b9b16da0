using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace JalreFen
{
	/// <summary>
	/// Componente BlackButton
	/// </summary>
	public class BlackButton : Control, IButtonControl
	{
		/// <summary>
		/// Variable del diseñador
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Estados del botón
		/// </summary>
		public enum States
		{
			/// <summary>
			/// Normal
			/// </summary>
			Normal,
			/// <summary>
			/// Mouse sobre el control
			/// </summary>
			MouseOver,
			/// <summary>
			/// Control presionado
			/// </summary>
			Pushed,
			/// <summary>
			/// Control deshabilitado
			/// </summary>
			Disabled
		}

		private States state=States.Normal;
		private StringFormat textFormat;
		private DialogResult dialogResult;
		private ContentAlignment textAligment=ContentAlignment.MiddleCenter;
		private ContentAlignment imageAligment=ContentAlignment.MiddleCenter;
		/// <summary>
		/// The focus frame is drawn by default until the mouse first moves over the control.
		/// </summary>
		private bool paintFocus=true;
		private Image image;

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		public BlackButton()
		{
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			using(Graphics g=CreateGraphics())g.TextRenderingHint=TextRenderingHint.ClearTypeGridFit;
			textFormat=new StringFormat();
			textFormat.Alignment=StringAlignment.Center;
			textFormat.LineAlignment=StringAlignment.Center;
		}

		/// <summary>
		/// Limpia los recursos utilizados por el control
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}


		#region Código generado por el Diseñador de componentes
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			//
			// BlackButton
			//
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			ForeColor = System.Drawing.Color.White;
			this.Size = new System.Drawing.Size(90, 40);
			ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Resultado del formulario
		/// </summary>
		public DialogResult DialogResult
		{
			get
			{
				return dialogResult;
			}
			set
			{
				dialogResult=value;
			}
		}
		/// <summary>
		/// Estado del control
		/// </summary>
		private States State
		{
			get
			{
				return state;
			}
			set
			{
				// The repaint happens only when the state really changes, so repeated mouse moves
				// in one state do not redraw.
				if(state!=value)
				{
					state=value;
					Invalidate();
				}
			}
		}
		/// <summary>
		/// Imagen del control
		/// </summary>
		public Image Image
		{
			get
			{
				return image;
			}
			set
			{
				image=value;
				if(image!=null)
				{
					Invalidate();
				}
			}
		}
		/// <summary>
		/// Alineación del texto
		/// </summary>
		public ContentAlignment TextAlign
		{
			get
			{
				return textAligment;
			}
			set
			{
				textAligment=value;
				Invalidate();
			}
		}
		/// <summary>
		/// Alineación de la imagen
		/// </summary>
		public ContentAlignment ImageAlign
		{
			get
			{
				return imageAligment;
			}
			set
			{
				imageAligment=value;
				Invalidate();
			}
		}
		/// <summary>
		/// Pintar el foco del control
		/// </summary>
		public bool PaintFocus
		{
			get
			{
				return paintFocus;
			}
			set
			{
				if(value!=paintFocus)
				{
					paintFocus=value;
					Invalidate();
				}
			}

		}

		/// <summary>
		/// Evento al pintar el control
		/// </summary>
		/// <param name="pe">Argumentos del evento</param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
			// Drawing is skipped only when the position and the size are all zero or negative.
			if(this.ClientRectangle.X>0 || this.ClientRectangle.Y>0 || this.ClientRectangle.Width>0 || this.ClientRectangle.Height>0)
			{
				// Each paint gets a new Graphics, so the text hint has to be set again here.
				pe.Graphics.TextRenderingHint=TextRenderingHint.ClearTypeGridFit;
				switch(State){
					case States.Normal: PaintNormal(pe.Graphics); break;
					case States.MouseOver: PaintMouseOver(pe.Graphics); break;
					case States.Pushed: PaintPushed(pe.Graphics); break;
					case States.Disabled: PaintDisabled(pe.Graphics); break;
				}
				// With paintFocus true, the focus drawing repaints the whole button in the normal
				// fill with light borders. It covers the hover or pushed colours until the mouse
				// moves over the control and clears paintFocus.
				if(Focused && State!=States.Disabled)
					PaintFocusRectangle(pe.Graphics);
			}
		}
		/// <summary>
		/// Ejecuta el evento del click del mouse
		/// </summary>
		public void PerformClick()
		{
			OnClick(EventArgs.Empty);
		}
		/// <summary>
		/// Evento que notifica que el control es el predeterminado
		/// </summary>
		/// <param name="value">Determina si el control puede ser botón predeterminado</param>
		public void NotifyDefault(bool value)
		{
			OnNotifyDefault(value);
		}
		/// <summary>
		/// Evento que notifica que el control es el predeterminado
		/// </summary>
		/// <param name="value">Determina si el control puede ser botón predeterminado</param>
		public virtual void OnNotifyDefault(bool value)
		{
		}

		/// <summary>
		/// Evnto al cambiar el texto del control
		/// </summary>
		/// <param name="e">Argumentos del evento</param>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
			Invalidate();
		}

		/// <summary>
		/// Prueba de los puntos del control
		/// </summary>
		/// <param name="X">Coordenada X del mouse</param>
		/// <param name="Y">Coordenada Y del mouse</param>
		protected virtual bool HitTest(int X,int Y)
		{
			// Every point counts as inside. Subclasses override this to narrow the area that
			// reacts to the mouse.
			return true;
		}

		/// <summary>
		/// Evento cuando se mueve el mouse
		/// </summary>
		/// <param name="e">Argumentos del evento</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			if(State==States.Disabled)return;
			if(HitTest(e.X,e.Y))
			{
				// A press that drags across the control keeps the Pushed state until the button is
				// released.
				if(State!=States.Pushed)State=States.MouseOver;
			}
			else
			{
				State=States.Normal;
			}
			// Hides the focus frame while the pointer moves over the button, so the hover and
			// pushed colours stay visible. OnMouseLeave turns it back on.
			PaintFocus=false;
		}

		/// <summary>
		/// Evento cuando se habilita o deshabilita el control
		/// </summary>
		/// <param name="e">Argumentos del evento</param>
		protected override void OnEnabledChanged(EventArgs e)
		{
			// Disabling overrides every other state. Enabling returns to Normal only from
			// Disabled.
			if(!Enabled)
			{
				State=States.Disabled;
				Invalidate();
			}
			else if(Enabled && State==States.Disabled)
			{
				State=States.Normal;
				Invalidate();
			}
			// The state is already updated when EnabledChanged handlers run.
			base.OnEnabledChanged (e);
		}

		/// <summary>
		/// Evento cuando se sale del control
		/// </summary>
		/// <param name="e">Argumentos del evento</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			if(State!=States.Disabled)
				State=States.Normal;
			PaintFocus=true;
		}

		/// <summary>
		/// Evento cuando se presiona el mouse
		/// </summary>
		/// <param name="e">Argumentos del evento</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			// A disabled control ignores presses but still raises MouseDown through the base call.
			if(State==States.Disabled)return;
			if(HitTest(e.X,e.Y))
			{
				// Only the left button presses the control. Other buttons leave the state as it
				// is.
				if((e.Button & MouseButtons.Left)==MouseButtons.Left)
				{
					State=States.Pushed;
					// Takes keyboard focus on press so that the focus frame and key handling
					// follow the click.
					Focus();
				}
			}
		}

		/// <summary>
		/// Evento cuando se suelta al boton del mouse
		/// </summary>
		/// <param name="e">Argumentos del evento</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			if(State==States.Disabled)return;
			// Releasing other mouse buttons does not end a left-button press.
			if((e.Button & MouseButtons.Left)==MouseButtons.Left)
			{
				if(HitTest(e.X,e.Y))
				{
					State=States.MouseOver;
				}
				else
				{
					State=States.Normal;
				}
			}
		}

		/// <summary>
		/// Evento al hacer click en el control
		/// </summary>
		/// <param name="e">Argumentos del evento</param>
		protected override void OnClick(EventArgs e)
		{
			// A disabled button raises nothing; otherwise Click fires and, like a Button, the
			// button's DialogResult is handed to its form.
			if(State!=States.Disabled)
			{
				if(FindForm()!=null)FindForm().DialogResult=dialogResult;
				base.OnClick (e);
			}
		}

		/// <summary>
		/// Pinta el foco seleccionado del control
		/// </summary>
		/// <param name="g">Objeto para controlar el dibujado</param>
		protected virtual void PaintFocusRectangle(Graphics g)
		{
			// The focus drawing reuses the normal fill colours but uses black, white-smoke and
			// white borders.
			if(paintFocus)
				PaintControl(g, Color.FromArgb(126, 126, 126), Color.FromArgb(81, 81, 81), Color.FromArgb(0, 0, 0), Color.FromArgb(68, 68, 68), Color.Black, Color.WhiteSmoke, Color.White, this.ForeColor);
		}

		/// <summary>
		/// Evento cuando el control recibe el foco
		/// </summary>
		/// <param name="e">Argumentos del evento</param>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			// A repaint is needed so the focus drawing appears or disappears with focus.
			if(paintFocus)
				Invalidate();
		}

		/// <summary>
		/// Evento cuando el control pierde el foco
		/// </summary>
		/// <param name="e">Argumentos del evento</param>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
			if(paintFocus)
				Invalidate();
		}

		/// <summary>
		/// Pinta el control
		/// </summary>
		/// <param name="g">Objeto para controlar el dibujado</param>
		/// <param name="mainColor1">Color del primer rectangulo</param>
		/// <param name="mainColor2">Color del segundo rectangulo</param>
		/// <param name="mainColor3">Color del tercer rectangulo</param>
		/// <param name="mainColor4">Color del cuarto rectangulo</param>
		/// <param name="lineColor1">Color del primer rectangulo exterior</param>
		/// <param name="lineColor2">Color del segundo rectangulo exterior</param>
		/// <param name="lineColor3">Color del interior del rectangulo</param>
		/// <param name="textColor">Color del texto</param>
		protected virtual void PaintControl(Graphics g, Color mainColor1, Color mainColor2, Color mainColor3, Color mainColor4, Color lineColor1, Color lineColor2, Color lineColor3, Color textColor)
		{
			g.SmoothingMode=SmoothingMode.AntiAlias;
			// The outer pen is one pixel wider than the middle pen so a thin ring of lineColor1
			// stays visible around it.
			Pen border1=new Pen(lineColor1, 6);
			border1.LineJoin=LineJoin.Round;
			Pen border2=new Pen(lineColor2, 5);
			border2.LineJoin=LineJoin.Round;
			Pen border3=new Pen(lineColor3, 5);
			border3.LineJoin=LineJoin.Round;
			//Primer rectangulo
			Rectangle fill1=new Rectangle(this.ClientRectangle.X+4, this.ClientRectangle.Y+4, this.ClientRectangle.Width-10, this.ClientRectangle.Height/2-2);
			//Segundo rectangulo
			Rectangle fill2=new Rectangle(this.ClientRectangle.X+4, this.ClientRectangle.Y+this.ClientRectangle.Height/2-2, this.ClientRectangle.Width-10, this.ClientRectangle.Height/2-4);
			LinearGradientBrush fillBrush1=new LinearGradientBrush(fill1, mainColor1, mainColor2, 90f, true);
			LinearGradientBrush fillBrush2=new LinearGradientBrush(fill2, mainColor3, mainColor4, 90f, true);
			g.FillRectangle(fillBrush2, fill2);
			// The upper fill is drawn after the lower one so it wins where they overlap. At the
			// default 90x40 size, fill1 is (4,4,80,18) and fill2 is (4,18,80,16), so rows 18 to 21
			// end up with the upper gradient.
			g.FillRectangle(fillBrush1, fill1);
			// The width and height come from Right and Bottom minus 12. These equal Width and
			// Height only because the client rectangle starts at 0,0. At 90x40 the outline runs
			// from 5,5 to 83,33.
			g.DrawRectangle(border1, this.ClientRectangle.X+5, this.ClientRectangle.Y+5, this.ClientRectangle.Right-12, this.ClientRectangle.Bottom-12);
			g.DrawRectangle(border2, this.ClientRectangle.X+5, this.ClientRectangle.Y+5, this.ClientRectangle.Right-12, this.ClientRectangle.Bottom-12);
			g.DrawRectangle(border3, this.ClientRectangle.X+6, this.ClientRectangle.Y+6, this.ClientRectangle.Right-14, this.ClientRectangle.Bottom-14);
			// The fills are painted again after the borders because each pen is 5 or 6 pixels
			// wide, centred on the rectangle edge, and spills inward over the fill; repainting
			// restores the inner area.
			g.FillRectangle(fillBrush2, fill2);
			g.FillRectangle(fillBrush1, fill1);
			//Imagen
			PaintImage(g);
			//Texto
			PaintText(g, textColor);
			// Brushes and pens are created on every paint and must be released here.
			fillBrush2.Dispose();
			fillBrush1.Dispose();
			border1.Dispose();
			border2.Dispose();
			border3.Dispose();
		}

		/// <summary>
		/// Pinta el texto del control
		/// </summary>
		/// <param name="g">Objeto para controlar el dibujado</param>
		/// <param name="textColor">Color de la letra</param>
		private void PaintText(Graphics g, Color textColor)
		{
			SolidBrush stringBrush=new SolidBrush(textColor);
			//Ajuste para determinar el espacio del texto
			Region []textRegion=g.MeasureCharacterRanges(this.Text, this.Font, this.ClientRectangle, textFormat);
			// textFormat is shared and rewritten on every paint. Its Alignment decides whether the
			// x passed to DrawString is the left edge, the centre or the right edge of the text.
			if(TextAlign==ContentAlignment.MiddleCenter)
			{
				textFormat.Alignment=StringAlignment.Center;
				textFormat.LineAlignment=StringAlignment.Center;
				// Integer division is used here. With the 90x40 size, an empty range array and a
				// Font.Height of 13, the text is centred on about 44,19.
				g.DrawString(Text, this.Font, stringBrush, this.ClientRectangle.Width/2-(textRegion.Length+1), this.ClientRectangle.Height/2-this.Font.Height/10, textFormat);
			}
			else if(TextAlign==ContentAlignment.BottomCenter)
			{
				textFormat.Alignment=StringAlignment.Center;
				textFormat.LineAlignment=StringAlignment.Center;
				g.DrawString(Text, this.Font, stringBrush, this.ClientRectangle.Width/2-textRegion.Length+1, this.ClientRectangle.Bottom-this.Font.Height, textFormat);
			}
			else if(TextAlign==ContentAlignment.TopCenter)
			{
				textFormat.Alignment=StringAlignment.Center;
				textFormat.LineAlignment=StringAlignment.Center;
				// LineAlignment is Center, so top and bottom text is centred one font height
				// inside the top or bottom edge, not placed against it.
				g.DrawString(Text, this.Font, stringBrush, this.ClientRectangle.Width/2-textRegion.Length+1, this.ClientRectangle.Top+this.Font.Height, textFormat);
			}
			else if(TextAlign==ContentAlignment.MiddleLeft)
			{
				textFormat.Alignment=StringAlignment.Near;
				textFormat.LineAlignment=StringAlignment.Center;
				// Near alignment makes this x the left edge of the text, 7 pixels plus the range
				// count in from the left.
				g.DrawString(Text, this.Font, stringBrush, ClientRectangle.X+textRegion.Length+7, this.ClientRectangle.Height/2-this.Font.Height/10, textFormat);
			}
			else if(TextAlign==ContentAlignment.BottomLeft)
			{
				textFormat.Alignment=StringAlignment.Near;
				textFormat.LineAlignment=StringAlignment.Center;
				g.DrawString(Text, this.Font, stringBrush, ClientRectangle.X+textRegion.Length+7, this.ClientRectangle.Bottom-this.Font.Height, textFormat);
			}
			else if(TextAlign==ContentAlignment.TopLeft)
			{
				textFormat.Alignment=StringAlignment.Near;
				textFormat.LineAlignment=StringAlignment.Center;
				g.DrawString(Text, this.Font, stringBrush, ClientRectangle.X+textRegion.Length+7, this.ClientRectangle.Top+this.Font.Height, textFormat);
			}
			else if(TextAlign==ContentAlignment.MiddleRight)
			{
				textFormat.Alignment=StringAlignment.Far;
				textFormat.LineAlignment=StringAlignment.Center;
				// Far alignment makes this x the right edge of the text, 8 pixels plus the range
				// count in from the right.
				g.DrawString(Text, this.Font, stringBrush, ClientRectangle.Right-textRegion.Length-8, this.ClientRectangle.Height/2-this.Font.Height/10, textFormat);
			}
			else if(TextAlign==ContentAlignment.BottomRight)
			{
				textFormat.Alignment=StringAlignment.Far;
				textFormat.LineAlignment=StringAlignment.Center;
				g.DrawString(Text, this.Font, stringBrush, ClientRectangle.Right-textRegion.Length-8, this.ClientRectangle.Bottom-this.Font.Height, textFormat);
			}
			else if(TextAlign==ContentAlignment.TopRight)
			{
				textFormat.Alignment=StringAlignment.Far;
				textFormat.LineAlignment=StringAlignment.Center;
				g.DrawString(Text, this.Font, stringBrush, ClientRectangle.Right-textRegion.Length-8, this.ClientRectangle.Top+this.Font.Height, textFormat);
			}
			stringBrush.Dispose();
		}

		/// <summary>
		/// Pinta la imagen del control
		/// </summary>
		/// <param name="g">Objeto para controlar el dibujado</param>
		private void PaintImage(Graphics g)
		{
			// The image is drawn at its own size, 8 pixels from the chosen edges, and centred by
			// halving. A 16x16 image at MiddleCenter on 90x40 lands at 37,12.
			if(ImageAlign==ContentAlignment.MiddleCenter)
			{
				if(State!=States.Disabled)
				{
					if(image!=null)g.DrawImage(image, this.ClientRectangle.Width/2-image.Width/2, this.ClientRectangle.Height/2-image.Height/2);
				}
				else
				{
					// When disabled, the image is greyed against BackColor instead of drawn in its
					// own colours.
					if(image!=null)ControlPaint.DrawImageDisabled(g,image, this.ClientRectangle.Width/2-image.Width/2, this.ClientRectangle.Height/2-image.Height/2, this.BackColor);
				}
			} 
			else if(ImageAlign==ContentAlignment.BottomCenter)
			{
				if(State!=States.Disabled)
				{
					if(image!=null)g.DrawImage(image, this.ClientRectangle.Width/2-image.Width/2, this.ClientRectangle.Bottom-image.Height-8);
				}
				else
				{
					if(image!=null)ControlPaint.DrawImageDisabled(g,image, this.ClientRectangle.Width/2-image.Width/2, this.ClientRectangle.Bottom-image.Height-8, this.BackColor);
				}
			} 
			else if(ImageAlign==ContentAlignment.TopCenter)
			{
				if(State!=States.Disabled)
				{
					if(image!=null)g.DrawImage(image, this.ClientRectangle.Width/2-image.Width/2, this.ClientRectangle.Top+8);
				}
				else
				{
					if(image!=null)ControlPaint.DrawImageDisabled(g,image, this.ClientRectangle.Width/2-image.Width/2, this.ClientRectangle.Top+8, this.BackColor);
				}
			} 
			else if(ImageAlign==ContentAlignment.MiddleLeft)
			{
				if(State!=States.Disabled)
				{
					if(image!=null)g.DrawImage(image, this.ClientRectangle.X+8, this.ClientRectangle.Height/2-image.Height/2);
				}
				else
				{
					if(image!=null)ControlPaint.DrawImageDisabled(g,image, this.ClientRectangle.X+8, this.ClientRectangle.Height/2-image.Height/2, this.BackColor);
				}
			} 
			else if(ImageAlign==ContentAlignment.BottomLeft)
			{
				if(State!=States.Disabled)
				{
					if(image!=null)g.DrawImage(image, this.ClientRectangle.X+8, this.ClientRectangle.Bottom-image.Height-8);
				}
				else
				{
					if(image!=null)ControlPaint.DrawImageDisabled(g,image, this.ClientRectangle.X+8, this.ClientRectangle.Bottom-image.Height-8, this.BackColor);
				}
			} 
			else if(ImageAlign==ContentAlignment.TopLeft)
			{
				if(State!=States.Disabled)
				{
					if(image!=null)g.DrawImage(image, this.ClientRectangle.X+8, this.ClientRectangle.Top+8);
				}
				else
				{
					if(image!=null)ControlPaint.DrawImageDisabled(g,image, this.ClientRectangle.X+8, this.ClientRectangle.Top+8, this.BackColor);
				}
			} 
			else if(ImageAlign==ContentAlignment.MiddleRight)
			{
				if(State!=States.Disabled)
				{
					if(image!=null)g.DrawImage(image, this.ClientRectangle.Right-image.Width-8, this.ClientRectangle.Height/2-image.Height/2);
				}
				else
				{
					if(image!=null)ControlPaint.DrawImageDisabled(g,image, this.ClientRectangle.Right-image.Width-8, this.ClientRectangle.Height/2-image.Height/2, this.BackColor);
				}
			} 
			else if(ImageAlign==ContentAlignment.BottomRight)
			{
				if(State!=States.Disabled)
				{
					if(image!=null)g.DrawImage(image, this.ClientRectangle.Right-image.Width-8, this.ClientRectangle.Bottom-image.Height-8);
				}
				else
				{
					if(image!=null)ControlPaint.DrawImageDisabled(g,image, this.ClientRectangle.Right-image.Width-8, this.ClientRectangle.Bottom-image.Height-8, this.BackColor);
				}
			} 
			else if(ImageAlign==ContentAlignment.TopRight)
			{
				if(State!=States.Disabled)
				{
					if(image!=null)g.DrawImage(image, this.ClientRectangle.Right-image.Width-8, this.ClientRectangle.Top+8);
				}
				else
				{
					if(image!=null)ControlPaint.DrawImageDisabled(g,image, this.ClientRectangle.Right-image.Width-8, this.ClientRectangle.Top+8, this.BackColor);
				}
			} 
		}

		/// <summary>
		/// Pinta el control en modo normal
		/// </summary>
		/// <param name="g">Objeto para controlar el dibujado</param>
		private void PaintNormal(Graphics g)
		{
			PaintControl(g, Color.FromArgb(126, 126, 126), Color.FromArgb(81, 81, 81), Color.FromArgb(0, 0, 0), Color.FromArgb(68, 68, 68), Color.FromArgb(108, 108, 108), Color.FromArgb(0, 0, 0), Color.FromArgb(94, 94, 94), this.ForeColor);
		}

		/// <summary>
		/// Pinta el control en modo MouseOver
		/// </summary>
		/// <param name="g">Objeto para controlar el dibujado</param>
		private void PaintMouseOver(Graphics g)
		{

			PaintControl(g, Color.FromArgb(158, 178, 178), Color.FromArgb(116, 136, 136), Color.FromArgb(32, 52, 52), Color.FromArgb(124, 143, 143), Color.FromArgb(143, 142, 142), Color.FromArgb(52, 52, 52), Color.FromArgb(170, 170, 170), this.ForeColor);
		}

		/// <summary>
		/// Pinta el control en modo presionado
		/// </summary>
		/// <param name="g">Objeto para controlar el dibujado</param>
		private void PaintPushed(Graphics g)
		{
			PaintControl(g, Color.FromArgb(194, 178, 174), Color.FromArgb(137, 69, 52), Color.FromArgb(75, 18, 3), Color.FromArgb(121, 58, 42), Color.FromArgb(112, 112, 112), Color.FromArgb(0, 0, 0), Color.FromArgb(92, 69, 64), this.ForeColor);
		}

		/// <summary>
		/// Pinta el control en modo deshabilitado
		/// </summary>
		/// <param name="g">Objeto para controlar el dibujado</param>
		private void PaintDisabled(Graphics g)
		{
			// In the disabled state the text is drawn in gray and ForeColor is ignored.
			PaintControl(g, Color.WhiteSmoke, Color.DarkGray, Color.DarkGray, Color.LightGray, Color.Gray, Color.DarkGray, Color.LightGray, Color.Gray);
		}
	}
}
