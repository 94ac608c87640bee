/*
 * Drives the Colorlab window in process: a shared fixture shows the form, stops its timer, steps
 * the animation by calling its tick handler and reads the GL picture back during a forced paint.
 * Each test's constructor first puts the shared window into one known state, so the tests may run
 * in any order on the same form. Tests then click buttons, set scrollbars or fake mouse events,
 * tick a counted number of times, and compare label texts, pixel colour counts, changed-pixel
 * counts or the drawn bounds.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Tao.OpenGl;
using Xunit;

namespace Tests
{
    // GLUT may be initialised once a process, so all tests share the window that Program starts.
    // Its timer is stopped and ticked by hand, so that the tests count the ticks.
    public class ColorlabWindow : IDisposable
    {
        public readonly Form Form;
        public readonly string StartLabels;
        public readonly Color[,] StartPicture;

        public ColorlabWindow()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form = new Colorlab.Form1();
            Form.Show();
            // Lets the shown form handle its pending messages before its private timer field is
            // fetched by reflection and stopped.
            Application.DoEvents();
            ((Timer)Form.GetType().GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)).Stop();
            Tick(1);
            // The start labels and picture are taken after exactly one tick, before any test
            // changes the window.
            StartLabels = Labels();
            StartPicture = Picture();
        }

        public void Dispose()
        {
            Form.Dispose();
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches nested controls too and takes the first match; a name with no match throws
            // because the result array is empty.
            return (T)Form.Controls.Find(name, true)[0];
        }

        public void Click(string name)
        {
            // Radio buttons are selected by setting Checked; any other name must be a Button, or
            // the cast throws.
            if (Find<Control>(name) is RadioButton radio)
                radio.Checked = true;
            else
                Find<Button>(name).PerformClick();
        }

        public void Tick(int count)
        {
            // Calls the form's private handler with a null sender, once per tick; DoEvents
            // afterwards runs the repaints the ticks queued.
            MethodInfo tick = Form.GetType().GetMethod("timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int i = 0; i < count; i++)
                tick.Invoke(Form, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        public string Labels()
        {
            string[] names = { "labelRx", "labelVx", "labelAx", "labelRy", "labelVy", "labelAy" };
            // Joined in this order with " | ", the same form as the strings the tests compare
            // against.
            return string.Join(" | ", Array.ConvertAll(names, n => Find<Label>(n).Text));
        }

        // The picture that a paint draws, read before the buffers are swapped; bottom row first.
        public Color[,] Picture()
        {
            Color[,] picture = null;
            var gl = Find<Control>("glControl");
            // The handler runs inside the control's paint, so glReadPixels sees the picture just
            // drawn.
            PaintEventHandler read = (sender, e) =>
            {
                int w = gl.Width, h = gl.Height;
                byte[] rgb = new byte[w * h * 3];
                // Alignment 1 keeps rows unpadded, so a 301-pixel row takes exactly 903 bytes and
                // the index 3 * i stays right.
                Gl.glPixelStorei(Gl.GL_PACK_ALIGNMENT, 1);
                Gl.glReadPixels(0, 0, w, h, Gl.GL_RGB, Gl.GL_UNSIGNED_BYTE, rgb);
                picture = new Color[w, h];
                // Pixel i lies at x = i % w, y = i / w; with w = 400, i = 801 is x = 1 in the
                // third row from the bottom.
                for (int i = 0; i < w * h; i++)
                    picture[i % w, i / w] = Color.FromArgb(rgb[3 * i], rgb[3 * i + 1], rgb[3 * i + 2]);
            };
            gl.Paint += read;
            // Refresh paints at once, so the handler has run before it is removed; picture stays
            // null if no paint happened.
            gl.Refresh();
            gl.Paint -= read;
            return picture;
        }
    }

    public class ColorlabTests : IClassFixture<ColorlabWindow>
    {
        readonly ColorlabWindow window;

        public ColorlabTests(ColorlabWindow window)
        {
            this.window = window;
            // xUnit makes a new instance for each test, so this resets the shared window: smallest
            // size, rotation mode, first shape, RGB model, then the button that zeroes the
            // rotation.
            window.Form.Size = window.Form.MinimumSize;
            window.Click("radioButtonR");
            window.Click("radioButton1");
            window.Click("radioButtonRGB");
            window.Click("button");
            // Forty ticks give a change from HSV back to RGB time to finish, as the HSV test shows
            // it takes 40 ticks.
            window.Tick(40);
        }

        static int Count(Color[,] picture, Func<Color, bool> match)
        {
            int n = 0;
            foreach (Color c in picture)
                if (match(c))
                    n++;
            return n;
        }

        /// <summary>
        /// Thresholds leave room for shading: a pixel counts as red only with red above 150 and
        /// both other channels below 40.
        /// </summary>
        static bool Red(Color c) => c.R > 150 && c.G < 40 && c.B < 40;
        static bool Green(Color c) => c.G > 150 && c.R < 40 && c.B < 40;
        static bool Blue(Color c) => c.B > 150 && c.R < 40 && c.G < 40;
        static bool White(Color c) => c.R > 220 && c.G > 220 && c.B > 220;

        // Bounds of what is drawn on the background: left, bottom, width, height.
        static Rectangle Drawn(Color[,] picture)
        {
            // Row h - 1 is the top row, so the top-left pixel is taken as the background colour.
            Color background = picture[0, picture.GetLength(1) - 1];
            int left = int.MaxValue, right = -1, bottom = int.MaxValue, top = -1;
            for (int x = 0; x < picture.GetLength(0); x++)
                for (int y = 0; y < picture.GetLength(1); y++)
                    if (picture[x, y] != background)
                    {
                        left = Math.Min(left, x);
                        right = Math.Max(right, x);
                        bottom = Math.Min(bottom, y);
                        top = Math.Max(top, y);
                    }
            // Y is the bottom row, counted upward as in the picture, not from the screen's top.
            return new Rectangle(left, bottom, right - left + 1, top - bottom + 1);
        }

        static int Differences(Color[,] a, Color[,] b)
        {
            int n = 0;
            // Compares position by position over a's size, so both pictures must come from the
            // same control size.
            for (int x = 0; x < a.GetLength(0); x++)
                for (int y = 0; y < a.GetLength(1); y++)
                    if (a[x, y] != b[x, y])
                        n++;
            return n;
        }

        [Fact]
        public void StartShowsTheRgbCubeWithItsAxisArrows()
        {
            Color[,] picture = window.StartPicture;
            Rectangle drawn = Drawn(picture);

            // Rx 20° and Ry 120° are the angles at start, since the fixture is built before any
            // test constructor's reset.
            Assert.Equal("Rx = 20° | Vx = 0° / s | Ax = 0° / s² | Ry = 120° | Vy = 0° / s | Ay = 0° / s²", window.StartLabels);
            Assert.True(drawn.Width > 200 && drawn.Height > 200, drawn.ToString());
            Assert.True(Count(picture, Red) > 100 && Count(picture, Green) > 100 && Count(picture, Blue) > 100);
        }

        [Fact]
        public void HsvModelTakesAboutASecondAndSwapsTheArrows()
        {
            FieldInfo hsvWeight = window.Form.GetType().GetField("hsvWeight", BindingFlags.NonPublic | BindingFlags.Instance);
            Color[,] rgb = window.Picture();
            window.Click("radioButtonHSV");
            window.Tick(20);
            Assert.Equal(0.5f, (float)hsvWeight.GetValue(window.Form), 3);
            window.Tick(20);
            Color[,] hsv = window.Picture();
            Assert.Equal(1f, (float)hsvWeight.GetValue(window.Form), 3);
            window.Click("radioButtonRGB");
            window.Tick(40);

            // 40 ticks of the 25 ms timer: the white ring has replaced the RGB arrows, and back.
            Assert.True(Count(rgb, Green) > 1000 && Count(rgb, White) == 0);
            Assert.True(Count(hsv, Green) == 0 && Count(hsv, White) > 1000);
            Assert.Equal(0, Differences(rgb, window.Picture()));
        }

        [Fact]
        public void ShapeButtonsDrawEverySampleAnew()
        {
            Color[,] cubes = window.Picture();
            window.Click("radioButton2");
            Color[,] spheres = window.Picture();
            window.Click("radioButton3");
            Color[,] teapots = window.Picture();
            window.Click("radioButton1");

            Assert.True(Differences(cubes, spheres) > 10000);
            Assert.True(Differences(spheres, teapots) > 10000);
            // Clicking back to the first shape must restore the cube picture pixel for pixel.
            Assert.Equal(0, Differences(cubes, window.Picture()));
        }

        [Fact]
        public void ScrollbarsSetRotationVelocityAndAcceleration()
        {
            var vertical = window.Find<VScrollBar>("vScrollBar");
            var horizontal = window.Find<HScrollBar>("hScrollBar");

            // In rotation mode the horizontal bar sets Ry and the vertical bar Rx with the sign
            // turned: -30 shows as Rx = 30°.
            horizontal.Value = 45;
            vertical.Value = -30;
            window.Tick(1);
            Assert.Equal("Rx = 30° | Vx = 0° / s | Ax = 0° / s² | Ry = 45° | Vy = 0° / s | Ay = 0° / s²", window.Labels());

            window.Click("radioButtonV");
            horizontal.Value = 20;
            // Ten ticks at Vy = 20°/s move Ry from 45° to 55°.
            window.Tick(10);
            Assert.Equal("Rx = 30° | Vx = 0° / s | Ax = 0° / s² | Ry = 55° | Vy = 20° / s | Ay = 0° / s²", window.Labels());

            window.Click("radioButtonA");
            vertical.Value = 40;
            // With Ax = 40°/s², ten ticks raise Vx from 0 to 20°/s while Rx falls from 30° to 25°,
            // and Ry keeps turning to 65°.
            window.Tick(10);
            Assert.Equal("Rx = 25° | Vx = 20° / s | Ax = 40° / s² | Ry = 65° | Vy = 20° / s | Ay = 0° / s²", window.Labels());

            // Back in rotation mode the motion stops and the scrollbars show the angles.
            window.Click("radioButtonR");
            window.Tick(5);
            Assert.Equal("Rx = 24° | Vx = 0° / s | Ax = 0° / s² | Ry = 65° | Vy = 0° / s | Ay = 0° / s²", window.Labels());
            Assert.Equal(65, horizontal.Value);
        }

        [Fact]
        public void DraggingInThePictureTurnsTheView()
        {
            Control gl = window.Find<Control>("glControl");
            Color[,] before = window.Picture();
            // Calls Control's protected handlers by reflection, raising the same events a real
            // mouse would on the GL control.
            Action<string, MouseButtons, int, int> mouse = (handler, button, x, y) =>
                typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(gl, new object[] { new MouseEventArgs(button, 0, x, y, 0) });
            // After the reset both angles are 0°: the drag goes 40 px right and 30 px up, giving
            // Ry = 40° and Rx = 30°, one degree per pixel.
            mouse("OnMouseDown", MouseButtons.Left, 100, 100);
            mouse("OnMouseMove", MouseButtons.Left, 140, 70);
            mouse("OnMouseUp", MouseButtons.Left, 140, 70);
            // A move with no button after the release must not turn the view further.
            mouse("OnMouseMove", MouseButtons.None, 200, 200);
            window.Tick(1);

            Assert.Equal("Rx = 30° | Vx = 0° / s | Ax = 0° / s² | Ry = 40° | Vy = 0° / s | Ay = 0° / s²", window.Labels());
            Assert.True(Differences(before, window.Picture()) > 10000);
        }

        [Fact]
        public void ResetStopsAndZeroesTheRotation()
        {
            // Acceleration on both axes for ten ticks leaves motion for the button to stop.
            window.Click("radioButtonA");
            window.Find<VScrollBar>("vScrollBar").Value = 20;
            window.Find<HScrollBar>("hScrollBar").Value = -20;
            window.Tick(10);
            window.Click("button");
            window.Tick(10);

            Assert.Equal("Rx = 0° | Vx = 0° / s | Ax = 0° / s² | Ry = 0° | Vy = 0° / s | Ay = 0° / s²", window.Labels());
        }

        [Fact]
        public void ResizeKeepsThePicturesAspect()
        {
            Control gl = window.Find<Control>("glControl");
            Rectangle before = Drawn(window.Picture());
            // offset is how far the drawing's centre lies right of the control's centre.
            double side = Math.Min(gl.Width, gl.Height), offset = before.X + before.Width / 2.0 - gl.Width / 2.0;
            window.Form.Size = new Size(1000, 600);
            Application.DoEvents();
            Rectangle wide = Drawn(window.Picture());

            // The picture scales with the control's shorter side, its offset from the centre too.
            double scale = Math.Min(gl.Width, gl.Height) / side;
            Assert.True(gl.Width > gl.Height + 150);
            Assert.InRange(scale, 1.05, 2);
            // Size may differ from the scaled size by 2 px and the centre offset by 3 px, to allow
            // for rounding.
            Assert.InRange(wide.Width, before.Width * scale - 2, before.Width * scale + 2);
            Assert.InRange(wide.Height, before.Height * scale - 2, before.Height * scale + 2);
            Assert.InRange(wide.X + wide.Width / 2.0 - gl.Width / 2.0, offset * scale - 3, offset * scale + 3);
        }
    }
}
