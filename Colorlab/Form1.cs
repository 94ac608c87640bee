/*
 * Shows a grid of 216 colored shapes that a timer blends between a cube-shaped RGB layout and an
 * HSV layout, under a view the user can turn. The constructor builds both vertex tables, sets up
 * OpenGL and starts the timer. Each tick steps the blend weights and the rotation angles, then
 * asks the control to redraw, which runs glControl_Paint, DrawModel and DrawAxes. Scroll bars and
 * mouse drags feed DoX and DoY, which, depending on the mode radio button, write the rotation
 * angle, its per-tick change, or that change's per-tick change. Other radio buttons pick the shape
 * delegate and set the sign of the per-tick weight steps.
 */
using System;
using System.Windows.Forms;
using Tao.FreeGlut;
using Tao.OpenGl;
using Tao.Platform.Windows;

namespace Colorlab
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Read-only position of one grid element; the constructor is the only way to set the three
        /// coordinates.
        /// </summary>
        private struct Vertex
        {
            private float x, y, z;

            public float X
            {
                get { return x; }
            }

            public float Y
            {
                get { return y; }
            }

            public float Z
            {
                get { return z; }
            }

            public Vertex(float x, float y, float z)
            {
                this.x = x;
                this.y = y;
                this.z = z;
            }
        }

        /// <summary>
        /// Signature of a parameterless drawing routine, so the shape drawn for every grid element
        /// can be swapped at run time.
        /// </summary>
        private delegate void Draw();

        /// <summary>
        /// Both tables hold 216 entries in the same index order, 36 * i + 6 * j + k. DrawModel
        /// blends the two entries at the same index, so one color always maps to one position in
        /// each layout.
        /// </summary>
        private Vertex[] rgbVertices;
        private Vertex[] hsvVertices;
        /// <summary>
        /// Blend weights, each kept in [0, 1] by timer_Tick; rgbWeight 1 with hsvWeight 0 shows the
        /// pure RGB layout.
        /// </summary>
        private float rgbWeight, hsvWeight;
        /// <summary>
        /// Amount added to each weight per tick: 0 until a color model radio button changes, then
        /// +0.025 or -0.025, so a full switch takes 40 ticks.
        /// </summary>
        private float modRgbWeight, modHsvWeight;
        /// <summary>
        /// View rotation in degrees around the x and y axes; timer_Tick keeps each in (-180, 180].
        /// </summary>
        private float rotX, rotY;
        /// <summary>
        /// Change subtracted from rotX and rotY on each tick, clamped to [-9, 9] by timer_Tick.
        /// </summary>
        private float modRotX, modRotY;
        /// <summary>
        /// Change added to modRotX and modRotY on each tick, so it acts as an acceleration of the
        /// rotation.
        /// </summary>
        private float modModRotX, modModRotY;
        /// <summary>
        /// Shape routine called once per grid element; it starts as DrawCube and is switched by the
        /// shape radio buttons.
        /// </summary>
        private Draw draw;
        /// <summary>
        /// True only between MouseDown and MouseUp on the GL control; oldX and oldY hold the last
        /// pointer position, so each move event applies only the change since the previous one.
        /// </summary>
        private bool dragging;
        private int oldX, oldY;

        /// <summary>
        /// The order matters here: the vertex tables must exist before the first paint,
        /// InitializeContexts must come before any Gl call, and the Glut shape calls made while
        /// painting depend on glutInit at the end. Timer ticks need the message loop, so none fire
        /// before the constructor returns.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Inicializálás.

            draw = DrawCube;
            // HsvModel and RgbModel do not depend on each other, so these two calls can run in
            // either order.
            hsvVertices = HsvModel();
            rgbVertices = RgbModel();
            // The starting state is pure RGB. modRgbWeight and modHsvWeight are 0 until a color
            // model radio button changes, so the weights stay where they are.
            hsvWeight = 0f;
            rgbWeight = 1f;
            // These match the designer's scroll bar values, 20 and -120, under the rules rotX =
            // -vScrollBar.Value and rotY = -hScrollBar.Value.
            rotX = -20f;
            rotY = 120f;
            // Creates and makes current the rendering context that every later Gl call in this
            // constructor works on.
            glControl.InitializeContexts();
            timer.Start();

            // Nézeti transzformációk definiálása.

            int w = glControl.Width;
            int h = glControl.Height;
            // Shrinks the longer side so the scene keeps its proportions. For a 800 × 544 control,
            // sx = 544 / 800 * 0.5 = 0.34 and sy = 0.5; for a square control both are 0.5.
            float sx = Math.Min((float)glControl.Height / glControl.Width, 1) * 0.5f;
            float sy = Math.Min((float)glControl.Width / glControl.Height, 1) * 0.5f;

            Gl.glViewport(0, 0, w, h);
            Gl.glMatrixMode(Gl.GL_PROJECTION);
            Gl.glLoadIdentity();
            // The projection is only a scale, with no perspective. Scaling z by 0.5 keeps depths
            // up to ±2 inside the clip volume, which the rotated grid and the torus in DrawAxes
            // need.
            Gl.glScalef(sx, sy, 0.5f);
            Gl.glMatrixMode(Gl.GL_MODELVIEW);
            Gl.glLoadIdentity();

            // Render-állapotok definiálása.

            float r = glControl.BackColor.R / 255f, g = glControl.BackColor.G / 255f, b = glControl.BackColor.B / 255f;
            float[] ambientLightColor = { 0.2f, 0.2f, 0.2f, 1f };
            float[] diffuseLightColor = { 0.2f, 0.2f, 0.2f, 1f };
            float[] specularLightColor = { 0.2f, 0.2f, 0.2f, 1f };
            float[] position0 = { -10f, 20f, -20f, 0f };
            float[] position1 = { -20f, 10f, -20f, 0f };
            float[] modelAmbientLightColor = { 0.8f, 0.8f, 0.8f, 1f };
            float[] materialSpecularLightColor = { 0.2f, 0.2f, 0.2f, 1f };

            // Fragments whose alpha is 0.1 or less are discarded. That is how DrawAxes hides an
            // axis set once its alpha falls that low.
            Gl.glAlphaFunc(Gl.GL_GREATER, 0.1f);
            Gl.glBlendFunc(Gl.GL_SRC_ALPHA, Gl.GL_ONE_MINUS_SRC_ALPHA);
            Gl.glClearAccum(0f, 0f, 0f, 0f);
            // The clear color is the control's BackColor, so the GL area blends in with the
            // surrounding form.
            Gl.glClearColor(r, g, b, 0f);
            Gl.glClearDepth(1f);
            // With color material on, every glColor call sets the front ambient and diffuse
            // material, including the alpha used by blending and the alpha test.
            Gl.glColorMaterial(Gl.GL_FRONT, Gl.GL_AMBIENT_AND_DIFFUSE);
            Gl.glCullFace(Gl.GL_BACK);
            Gl.glDepthFunc(Gl.GL_LESS);
            Gl.glEnable(Gl.GL_ALPHA_TEST);
            Gl.glEnable(Gl.GL_BLEND);
            Gl.glEnable(Gl.GL_COLOR_MATERIAL);
            Gl.glEnable(Gl.GL_CULL_FACE);
            Gl.glEnable(Gl.GL_DEPTH_TEST);
            Gl.glEnable(Gl.GL_LIGHT0);
            Gl.glEnable(Gl.GL_LIGHT1);
            Gl.glEnable(Gl.GL_LIGHTING);
            // Faces wound clockwise count as front faces, so culling removes the counter-clockwise
            // ones.
            Gl.glFrontFace(Gl.GL_CW);
            Gl.glMaterialf(Gl.GL_FRONT, Gl.GL_SHININESS, 0.8f);
            Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_SPECULAR, specularLightColor);
            Gl.glLightfv(Gl.GL_LIGHT0, Gl.GL_AMBIENT, ambientLightColor);
            Gl.glLightfv(Gl.GL_LIGHT0, Gl.GL_DIFFUSE, diffuseLightColor);
            Gl.glLightfv(Gl.GL_LIGHT0, Gl.GL_POSITION, position0);
            Gl.glLightfv(Gl.GL_LIGHT0, Gl.GL_SPECULAR, materialSpecularLightColor);
            Gl.glLightModelfv(Gl.GL_LIGHT_MODEL_AMBIENT, modelAmbientLightColor);
            Gl.glLightfv(Gl.GL_LIGHT1, Gl.GL_AMBIENT, ambientLightColor);
            Gl.glLightfv(Gl.GL_LIGHT1, Gl.GL_DIFFUSE, diffuseLightColor);
            Gl.glLightfv(Gl.GL_LIGHT1, Gl.GL_POSITION, position1);
            Gl.glLightfv(Gl.GL_LIGHT1, Gl.GL_SPECULAR, materialSpecularLightColor);
            Gl.glShadeModel(Gl.GL_SMOOTH);
            // The Glut cube, sphere, teapot, cone, cylinder and torus calls in the drawing methods
            // need this initialization.
            Glut.glutInit();
        }

        // OpenGl-primitívek kirajzolását elvégző metódusok

        private static void HsvToRgb(out float r, out float g, out float b, float h, float s, float v)
        {
            // Converts a hue in degrees and a saturation and value in [0, 1] to RGB. Saturation 0
            // gives gray, r = g = b = v. Otherwise the hue is split into a 60-degree sector i and
            // a fraction f. Example: h = 60, s = 1, v = 1 gives i = 1, f = 0, so r = q = 1, g = 1,
            // b = p = 0, which is yellow. Any i other than 0 to 4, such as 5 or the 6 that h = 360
            // gives, falls to the default case.
            if (s == 0)
            {
                r = g = b = v;
            }
            else
            {
                int i;
                float f, p, q, t;

                h /= 60;
                i = (int)Math.Floor(h);
                f = h - i;
                p = v * (1 - s);
                q = v * (1 - s * f);
                t = v * (1 - s * (1 - f));

                switch (i)
                {
                    case 0:
                        r = v;
                        g = t;
                        b = p;
                        break;
                    case 1:
                        r = q;
                        g = v;
                        b = p;
                        break;
                    case 2:
                        r = p;
                        g = v;
                        b = t;
                        break;
                    case 3:
                        r = p;
                        g = q;
                        b = v;
                        break;
                    case 4:
                        r = t;
                        g = p;
                        b = v;
                        break;
                    default:
                        r = v;
                        g = p;
                        b = q;
                        break;
                }
            }
        }

        /// <summary>
        /// Cube edge 0.2 matches the 0.2 grid spacing of RgbModel, so neighboring cubes just touch
        /// in the RGB layout.
        /// </summary>
        private static void DrawCube()
        {
            Glut.glutSolidCube(0.2);
        }

        private static void DrawSphere()
        {
            Glut.glutSolidSphere(0.1, 20, 20);
        }

        private static void DrawTeapot()
        {
            Glut.glutSolidTeapot(0.1);
        }

        // Rács kirajzolása

        private void DrawModel()
        {
            // Color comes only from the loop indices (red = k, green = j, blue = i, in steps of
            // 0.2), while position comes from the two tables. Example: i = 1, j = 2, k = 3 gives
            // index 51 and color (0.6, 0.4, 0.2).
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    for (int k = 0; k < 6; k++)
                    {
                        // Közös index

                        int index = 36 * i + 6 * j + k;

                        // Átmenet a két modell között

                        float scale = Math.Abs(hsvWeight - rgbWeight);
                        // When the weights move in step, with a sum of 1, the plain blend pulls
                        // points toward the center halfway through. This factor pushes them back
                        // out. Weights 0.75 and 0.25 give 1 / 0.5 = 2. At 0.5 and 0.5, float
                        // division by zero gives infinity, which the Min caps at 2. At the ends
                        // the factor is 1.
                        scale = Math.Min(1 / scale, 2);
                        float x = scale * (rgbWeight * rgbVertices[index].X + hsvWeight * hsvVertices[index].X);
                        float y = scale * (rgbWeight * rgbVertices[index].Y + hsvWeight * hsvVertices[index].Y);
                        float z = scale * (rgbWeight * rgbVertices[index].Z + hsvWeight * hsvVertices[index].Z);

                        float red = k * 0.2f, green = j * 0.2f, blue = i * 0.2f;

                        Gl.glColor3f(red, green, blue);
                        Gl.glPushMatrix();
                        Gl.glTranslatef(x, y, z);
                        // Paint squeezes the whole grid on x by (1 - hsvWeight * 0.10557281). This
                        // stretch of each shape's own x axis offsets that. At hsvWeight 1 the
                        // factors are about 0.894 and 1.118, whose product is about 1, so the
                        // shapes keep their proportions while their positions are squeezed.
                        Gl.glScalef(hsvWeight * 0.11803409f + 1, 1, 1);
                        draw();
                        Gl.glPopMatrix();
                    }
                }
            }
        }

        // Koordinátarendszer kirajzolása

        private void DrawAxes()
        {
            // Színek

            float rgbAlpha = Math.Min(rgbWeight * 4 - 3, 1);
            // Alpha rises only once a weight passes 0.75: weight 1 gives 1, 0.8 gives 0.2, and
            // 0.775 or less gives 0.1 or less, which the alpha test drops. So the RGB arrows show
            // only near the RGB end, and the white and hue arrows only near the HSV end.
            float hsvAlpha = Math.Min(hsvWeight * 4 - 3, 1);
            // The hue follows the view's y rotation, and timer_Tick keeps (180 - rotY) in [0,
            // 360). With the starting rotY of 120 the hue is 60, so the arrow starts yellow.
            HsvToRgb(out float red, out float green, out float blue, (180 - rotY) % 360, 1, 1);

            // Vörös nyíl

            Gl.glColor4f(1f, 0f, 0f, rgbAlpha);
            Gl.glPushMatrix();
            // glutSolidCone points along +z, so without a rotation this head marks the z axis, the
            // one that k, and so red, drives in RgbModel. The cylinder below runs from z = -0.55
            // to 0.4, and the cone continues it to 0.6.
            Gl.glTranslatef(-0.9f, -0.9f, 0.4f);
            Glut.glutSolidCone(0.1, 0.2, 20, 1);
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslatef(-0.9f, -0.9f, -0.55f);
            Glut.glutSolidCylinder(0.05, 0.95, 20, 1);
            Glut.glutSolidSphere(0.05, 10, 10);
            Gl.glPopMatrix();

            // Zöld nyíl

            Gl.glColor4f(0f, 1f, 0f, rgbAlpha);
            Gl.glPushMatrix();
            Gl.glTranslatef(0.4f, -0.9f, -0.9f);
            // A 90-degree turn about y maps +z to +x, the axis that j, and so green, drives in
            // RgbModel.
            Gl.glRotatef(90f, 0f, 1f, 0f);
            Glut.glutSolidCone(0.1, 0.2, 20, 1);
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslatef(-0.55f, -0.9f, -0.9f);
            Gl.glRotatef(90f, 0f, 1f, 0f);
            Glut.glutSolidCylinder(0.05, 0.95, 20, 1);
            Glut.glutSolidSphere(0.05, 10, 10);
            Gl.glPopMatrix();

            // Kék nyíl

            Gl.glColor4f(0f, 0f, 1f, rgbAlpha);
            Gl.glPushMatrix();
            Gl.glTranslatef(-0.9f, 0.4f, -0.9f);
            // A 270-degree turn about x maps +z to +y, the axis that i, and so blue, drives in
            // RgbModel.
            Gl.glRotatef(270f, 1f, 0f, 0f);
            Glut.glutSolidCone(0.1, 0.2, 20, 1);
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslatef(-0.9f, -0.55f, -0.9f);
            Gl.glRotatef(270f, 1f, 0f, 0f);
            Glut.glutSolidCylinder(0.05, 0.95, 20, 1);
            Glut.glutSolidSphere(0.05, 10, 10);
            Gl.glPopMatrix();

            // Fehér nyíl

            Gl.glColor4f(1f, 1f, 1f, hsvAlpha);
            Gl.glPushMatrix();
            Gl.glTranslatef(0f, 0.9f, 0f);
            Gl.glRotatef(90f, 1f, 0f, 0f);
            // Ring of radius 1.4 in the y = 0.9 plane, drawn flat by turning the torus 90 degrees
            // about x.
            Glut.glutSolidTorus(0.05, 1.4, 20, 140);
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            // Paint has already rotated by rotY, so this turn undoes it and adds a fixed 90
            // degrees. The white vertical arrow and the hue arrow below keep the same yaw toward
            // the viewer, and only rotX tilts them.
            Gl.glRotatef(90f - rotY, 0f, 1f, 0f);

            Gl.glPushMatrix();
            Gl.glTranslatef(0f, 0.4f, 1.4f);
            Gl.glRotatef(270f, 1f, 0f, 0f);
            Glut.glutSolidCone(0.1, 0.2, 20, 1);
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslatef(0f, -0.55f, 1.4f);
            Gl.glRotatef(270f, 1f, 0f, 0f);
            Glut.glutSolidCylinder(0.05, 0.95, 20, 1);
            Glut.glutSolidSphere(0.05, 10, 10);
            Gl.glPopMatrix();

            // Színárnyalat szerint színezett nyíl

            Gl.glColor4f(red, green, blue, hsvAlpha);
            Gl.glPushMatrix();
            Gl.glTranslatef(0f, -0.9f, 0.9f);
            Glut.glutSolidCone(0.1, 0.2, 20, 1);
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslatef(0f, -0.9f, 0.05f);
            // A turn of 0 degrees leaves the matrix as it is, so the cylinder keeps the +z
            // direction of the cone above it.
            Gl.glRotatef(0f, 0f, 0.55f, 0f);
            Glut.glutSolidCylinder(0.05, 0.95, 20, 1);
            Glut.glutSolidSphere(0.05, 10, 10);
            Gl.glPopMatrix();
            // One pop for the inner cylinder push and one for the yaw push made before the white
            // arrow, so the matrix stack ends as it started.
            Gl.glPopMatrix();
        }

        // rotX és rotY beállításai a görgetősávok alapján

        private void DoX()
        {
            // Maps the vertical scroll bar value to x rotation for the checked mode. In rotation
            // mode the angle is the negated value. In velocity mode 180 becomes 9 degrees per
            // tick, the limit timer_Tick allows. In acceleration mode 180 becomes 0.45 per tick
            // added to the velocity. With no mode checked, nothing changes.
            if (radioButtonR.Checked)
            {
                rotX = -vScrollBar.Value;
            }
            else if (radioButtonV.Checked)
            {
                modRotX = vScrollBar.Value / 20f;
            }
            else if (radioButtonA.Checked)
            {
                modModRotX = vScrollBar.Value / 400f;
            }
        }

        /// <summary>
        /// Same mapping as DoX for the horizontal scroll bar and the y rotation; hScrollBar -120 in
        /// rotation mode gives rotY = 120.
        /// </summary>
        private void DoY()
        {
            if (radioButtonR.Checked)
            {
                rotY = -hScrollBar.Value;
            }
            else if (radioButtonV.Checked)
            {
                modRotY = hScrollBar.Value / 20f;
            }
            else if (radioButtonA.Checked)
            {
                modModRotY = hScrollBar.Value / 400f;
            }
        }

        // Rács felépítése

        private Vertex[] RgbModel()
        {
            // Puts the 6 × 6 × 6 grid on a 0.2 spacing centered on the origin, each axis from -0.5
            // to 0.5. x follows j, y follows i and z follows k. Example: index 51 (i = 1, j = 2, k
            // = 3) gets (-0.1, -0.3, 0.1).
            Vertex[] vertices = new Vertex[6 * 6 * 6];

            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    for (int k = 0; k < 6; k++)
                    {
                        int index = 36 * i + 6 * j + k;

                        float x = j * 0.2f - 0.5f,
                              y = i * 0.2f - 0.5f,
                              z = k * 0.2f - 0.5f;

                        vertices[index] = new Vertex(x, y, z);
                    }
                }
            }

            return vertices;
        }

        /// <summary>
        /// The same 216 indices as RgbModel, filled from a fixed table rather than a loop. y stays
        /// within -0.5 to 0.5 like the RGB layout, while x and z reach ±1.0.
        /// </summary>
        private Vertex[] HsvModel()
        {
            Vertex[] vertices = new Vertex[6 * 6 * 6];

            vertices[0] = new Vertex(0.0f, -0.5f, 0.0f);
            vertices[1] = new Vertex(0.0f, -0.3f, 0.2f);
            vertices[2] = new Vertex(0.0f, -0.1f, 0.4f);
            vertices[3] = new Vertex(0.0f, 0.1f, 0.6f);
            vertices[4] = new Vertex(0.0f, 0.3f, 0.8f);
            vertices[5] = new Vertex(0.0f, 0.5f, 1.0f);
            vertices[6] = new Vertex(0.2f, -0.3f, -0.1f);
            vertices[7] = new Vertex(0.2f, -0.3f, 0.1f);
            vertices[8] = new Vertex(0.2f, -0.1f, 0.3f);
            vertices[9] = new Vertex(0.2f, 0.1f, 0.5f);
            vertices[10] = new Vertex(0.2f, 0.3f, 0.7f);
            vertices[11] = new Vertex(0.2f, 0.5f, 0.9f);
            vertices[12] = new Vertex(0.4f, -0.1f, -0.2f);
            vertices[13] = new Vertex(0.4f, -0.1f, 0.0f);
            vertices[14] = new Vertex(0.4f, -0.1f, 0.2f);
            vertices[15] = new Vertex(0.4f, 0.1f, 0.4f);
            vertices[16] = new Vertex(0.4f, 0.3f, 0.6f);
            vertices[17] = new Vertex(0.4f, 0.5f, 0.8f);
            vertices[18] = new Vertex(0.6f, 0.1f, -0.3f);
            vertices[19] = new Vertex(0.6f, 0.1f, -0.1f);
            vertices[20] = new Vertex(0.6f, 0.1f, 0.1f);
            vertices[21] = new Vertex(0.6f, 0.1f, 0.3f);
            vertices[22] = new Vertex(0.6f, 0.3f, 0.5f);
            vertices[23] = new Vertex(0.6f, 0.5f, 0.7f);
            vertices[24] = new Vertex(0.8f, 0.3f, -0.4f);
            vertices[25] = new Vertex(0.8f, 0.3f, -0.2f);
            vertices[26] = new Vertex(0.8f, 0.3f, 0.0f);
            vertices[27] = new Vertex(0.8f, 0.3f, 0.2f);
            vertices[28] = new Vertex(0.8f, 0.3f, 0.4f);
            vertices[29] = new Vertex(0.8f, 0.5f, 0.6f);
            vertices[30] = new Vertex(1.0f, 0.5f, -0.5f);
            vertices[31] = new Vertex(1.0f, 0.5f, -0.3f);
            vertices[32] = new Vertex(1.0f, 0.5f, -0.1f);
            vertices[33] = new Vertex(1.0f, 0.5f, 0.1f);
            vertices[34] = new Vertex(1.0f, 0.5f, 0.3f);
            vertices[35] = new Vertex(1.0f, 0.5f, 0.5f);
            vertices[36] = new Vertex(-0.2f, -0.3f, -0.1f);
            vertices[37] = new Vertex(-0.2f, -0.3f, 0.1f);
            vertices[38] = new Vertex(-0.2f, -0.1f, 0.3f);
            vertices[39] = new Vertex(-0.2f, 0.1f, 0.5f);
            vertices[40] = new Vertex(-0.2f, 0.3f, 0.7f);
            vertices[41] = new Vertex(-0.2f, 0.5f, 0.9f);
            vertices[42] = new Vertex(0.0f, -0.3f, -0.2f);
            vertices[43] = new Vertex(0.0f, -0.3f, 0.0f);
            vertices[44] = new Vertex(0.0f, -0.1f, 0.2f);
            vertices[45] = new Vertex(0.0f, 0.1f, 0.4f);
            vertices[46] = new Vertex(0.0f, 0.3f, 0.6f);
            vertices[47] = new Vertex(0.0f, 0.5f, 0.8f);
            vertices[48] = new Vertex(0.2f, -0.1f, -0.3f);
            vertices[49] = new Vertex(0.2f, -0.1f, -0.1f);
            vertices[50] = new Vertex(0.2f, -0.1f, 0.1f);
            vertices[51] = new Vertex(0.2f, 0.1f, 0.3f);
            vertices[52] = new Vertex(0.2f, 0.3f, 0.5f);
            vertices[53] = new Vertex(0.2f, 0.5f, 0.7f);
            vertices[54] = new Vertex(0.4f, 0.1f, -0.4f);
            vertices[55] = new Vertex(0.4f, 0.1f, -0.2f);
            vertices[56] = new Vertex(0.4f, 0.1f, 0.0f);
            vertices[57] = new Vertex(0.4f, 0.1f, 0.2f);
            vertices[58] = new Vertex(0.4f, 0.3f, 0.4f);
            vertices[59] = new Vertex(0.4f, 0.5f, 0.6f);
            vertices[60] = new Vertex(0.6f, 0.3f, -0.5f);
            vertices[61] = new Vertex(0.6f, 0.3f, -0.3f);
            vertices[62] = new Vertex(0.6f, 0.3f, -0.1f);
            vertices[63] = new Vertex(0.6f, 0.3f, 0.1f);
            vertices[64] = new Vertex(0.6f, 0.3f, 0.3f);
            vertices[65] = new Vertex(0.6f, 0.5f, 0.5f);
            vertices[66] = new Vertex(0.8f, 0.5f, -0.6f);
            vertices[67] = new Vertex(0.8f, 0.5f, -0.4f);
            vertices[68] = new Vertex(0.8f, 0.5f, -0.2f);
            vertices[69] = new Vertex(0.8f, 0.5f, 0.0f);
            vertices[70] = new Vertex(0.8f, 0.5f, 0.2f);
            vertices[71] = new Vertex(0.8f, 0.5f, 0.4f);
            vertices[72] = new Vertex(-0.4f, -0.1f, -0.2f);
            vertices[73] = new Vertex(-0.4f, -0.1f, 0.0f);
            vertices[74] = new Vertex(-0.4f, -0.1f, 0.2f);
            vertices[75] = new Vertex(-0.4f, 0.1f, 0.4f);
            vertices[76] = new Vertex(-0.4f, 0.3f, 0.6f);
            vertices[77] = new Vertex(-0.4f, 0.5f, 0.8f);
            vertices[78] = new Vertex(-0.2f, -0.1f, -0.3f);
            vertices[79] = new Vertex(-0.2f, -0.1f, -0.1f);
            vertices[80] = new Vertex(-0.2f, -0.1f, 0.1f);
            vertices[81] = new Vertex(-0.2f, 0.1f, 0.3f);
            vertices[82] = new Vertex(-0.2f, 0.3f, 0.5f);
            vertices[83] = new Vertex(-0.2f, 0.5f, 0.7f);
            vertices[84] = new Vertex(0.0f, -0.1f, -0.4f);
            vertices[85] = new Vertex(0.0f, -0.1f, -0.2f);
            vertices[86] = new Vertex(0.0f, -0.1f, 0.0f);
            vertices[87] = new Vertex(0.0f, 0.1f, 0.2f);
            vertices[88] = new Vertex(0.0f, 0.3f, 0.4f);
            vertices[89] = new Vertex(0.0f, 0.5f, 0.6f);
            vertices[90] = new Vertex(0.2f, 0.1f, -0.5f);
            vertices[91] = new Vertex(0.2f, 0.1f, -0.3f);
            vertices[92] = new Vertex(0.2f, 0.1f, -0.1f);
            vertices[93] = new Vertex(0.2f, 0.1f, 0.1f);
            vertices[94] = new Vertex(0.2f, 0.3f, 0.3f);
            vertices[95] = new Vertex(0.2f, 0.5f, 0.5f);
            vertices[96] = new Vertex(0.4f, 0.3f, -0.6f);
            vertices[97] = new Vertex(0.4f, 0.3f, -0.4f);
            vertices[98] = new Vertex(0.4f, 0.3f, -0.2f);
            vertices[99] = new Vertex(0.4f, 0.3f, 0.0f);
            vertices[100] = new Vertex(0.4f, 0.3f, 0.2f);
            vertices[101] = new Vertex(0.4f, 0.5f, 0.4f);
            vertices[102] = new Vertex(0.6f, 0.5f, -0.7f);
            vertices[103] = new Vertex(0.6f, 0.5f, -0.5f);
            vertices[104] = new Vertex(0.6f, 0.5f, -0.3f);
            vertices[105] = new Vertex(0.6f, 0.5f, -0.1f);
            vertices[106] = new Vertex(0.6f, 0.5f, 0.1f);
            vertices[107] = new Vertex(0.6f, 0.5f, 0.3f);
            vertices[108] = new Vertex(-0.6f, 0.1f, -0.3f);
            vertices[109] = new Vertex(-0.6f, 0.1f, -0.1f);
            vertices[110] = new Vertex(-0.6f, 0.1f, 0.1f);
            vertices[111] = new Vertex(-0.6f, 0.1f, 0.3f);
            vertices[112] = new Vertex(-0.6f, 0.3f, 0.5f);
            vertices[113] = new Vertex(-0.6f, 0.5f, 0.7f);
            vertices[114] = new Vertex(-0.4f, 0.1f, -0.4f);
            vertices[115] = new Vertex(-0.4f, 0.1f, -0.2f);
            vertices[116] = new Vertex(-0.4f, 0.1f, 0.0f);
            vertices[117] = new Vertex(-0.4f, 0.1f, 0.2f);
            vertices[118] = new Vertex(-0.4f, 0.3f, 0.4f);
            vertices[119] = new Vertex(-0.4f, 0.5f, 0.6f);
            vertices[120] = new Vertex(-0.2f, 0.1f, -0.5f);
            vertices[121] = new Vertex(-0.2f, 0.1f, -0.3f);
            vertices[122] = new Vertex(-0.2f, 0.1f, -0.1f);
            vertices[123] = new Vertex(-0.2f, 0.1f, 0.1f);
            vertices[124] = new Vertex(-0.2f, 0.3f, 0.3f);
            vertices[125] = new Vertex(-0.2f, 0.5f, 0.5f);
            vertices[126] = new Vertex(0.0f, 0.1f, -0.6f);
            vertices[127] = new Vertex(0.0f, 0.1f, -0.4f);
            vertices[128] = new Vertex(0.0f, 0.1f, -0.2f);
            vertices[129] = new Vertex(0.0f, 0.1f, 0.0f);
            vertices[130] = new Vertex(0.0f, 0.3f, 0.2f);
            vertices[131] = new Vertex(0.0f, 0.5f, 0.4f);
            vertices[132] = new Vertex(0.2f, 0.3f, -0.7f);
            vertices[133] = new Vertex(0.2f, 0.3f, -0.5f);
            vertices[134] = new Vertex(0.2f, 0.3f, -0.3f);
            vertices[135] = new Vertex(0.2f, 0.3f, -0.1f);
            vertices[136] = new Vertex(0.2f, 0.3f, 0.1f);
            vertices[137] = new Vertex(0.2f, 0.5f, 0.3f);
            vertices[138] = new Vertex(0.4f, 0.5f, -0.8f);
            vertices[139] = new Vertex(0.4f, 0.5f, -0.6f);
            vertices[140] = new Vertex(0.4f, 0.5f, -0.4f);
            vertices[141] = new Vertex(0.4f, 0.5f, -0.2f);
            vertices[142] = new Vertex(0.4f, 0.5f, 0.0f);
            vertices[143] = new Vertex(0.4f, 0.5f, 0.2f);
            vertices[144] = new Vertex(-0.8f, 0.3f, -0.4f);
            vertices[145] = new Vertex(-0.8f, 0.3f, -0.2f);
            vertices[146] = new Vertex(-0.8f, 0.3f, 0.0f);
            vertices[147] = new Vertex(-0.8f, 0.3f, 0.2f);
            vertices[148] = new Vertex(-0.8f, 0.3f, 0.4f);
            vertices[149] = new Vertex(-0.8f, 0.5f, 0.6f);
            vertices[150] = new Vertex(-0.6f, 0.3f, -0.5f);
            vertices[151] = new Vertex(-0.6f, 0.3f, -0.3f);
            vertices[152] = new Vertex(-0.6f, 0.3f, -0.1f);
            vertices[153] = new Vertex(-0.6f, 0.3f, 0.1f);
            vertices[154] = new Vertex(-0.6f, 0.3f, 0.3f);
            vertices[155] = new Vertex(-0.6f, 0.5f, 0.5f);
            vertices[156] = new Vertex(-0.4f, 0.3f, -0.6f);
            vertices[157] = new Vertex(-0.4f, 0.3f, -0.4f);
            vertices[158] = new Vertex(-0.4f, 0.3f, -0.2f);
            vertices[159] = new Vertex(-0.4f, 0.3f, 0.0f);
            vertices[160] = new Vertex(-0.4f, 0.3f, 0.2f);
            vertices[161] = new Vertex(-0.4f, 0.5f, 0.4f);
            vertices[162] = new Vertex(-0.2f, 0.3f, -0.7f);
            vertices[163] = new Vertex(-0.2f, 0.3f, -0.5f);
            vertices[164] = new Vertex(-0.2f, 0.3f, -0.3f);
            vertices[165] = new Vertex(-0.2f, 0.3f, -0.1f);
            vertices[166] = new Vertex(-0.2f, 0.3f, 0.1f);
            vertices[167] = new Vertex(-0.2f, 0.5f, 0.3f);
            vertices[168] = new Vertex(0.0f, 0.3f, -0.8f);
            vertices[169] = new Vertex(0.0f, 0.3f, -0.6f);
            vertices[170] = new Vertex(0.0f, 0.3f, -0.4f);
            vertices[171] = new Vertex(0.0f, 0.3f, -0.2f);
            vertices[172] = new Vertex(0.0f, 0.3f, 0.0f);
            vertices[173] = new Vertex(0.0f, 0.5f, 0.2f);
            vertices[174] = new Vertex(0.2f, 0.5f, -0.9f);
            vertices[175] = new Vertex(0.2f, 0.5f, -0.7f);
            vertices[176] = new Vertex(0.2f, 0.5f, -0.5f);
            vertices[177] = new Vertex(0.2f, 0.5f, -0.3f);
            vertices[178] = new Vertex(0.2f, 0.5f, -0.1f);
            vertices[179] = new Vertex(0.2f, 0.5f, 0.1f);
            vertices[180] = new Vertex(-1.0f, 0.5f, -0.5f);
            vertices[181] = new Vertex(-1.0f, 0.5f, -0.3f);
            vertices[182] = new Vertex(-1.0f, 0.5f, -0.1f);
            vertices[183] = new Vertex(-1.0f, 0.5f, 0.1f);
            vertices[184] = new Vertex(-1.0f, 0.5f, 0.3f);
            vertices[185] = new Vertex(-1.0f, 0.5f, 0.5f);
            vertices[186] = new Vertex(-0.8f, 0.5f, -0.6f);
            vertices[187] = new Vertex(-0.8f, 0.5f, -0.4f);
            vertices[188] = new Vertex(-0.8f, 0.5f, -0.2f);
            vertices[189] = new Vertex(-0.8f, 0.5f, 0.0f);
            vertices[190] = new Vertex(-0.8f, 0.5f, 0.2f);
            vertices[191] = new Vertex(-0.8f, 0.5f, 0.4f);
            vertices[192] = new Vertex(-0.6f, 0.5f, -0.7f);
            vertices[193] = new Vertex(-0.6f, 0.5f, -0.5f);
            vertices[194] = new Vertex(-0.6f, 0.5f, -0.3f);
            vertices[195] = new Vertex(-0.6f, 0.5f, -0.1f);
            vertices[196] = new Vertex(-0.6f, 0.5f, 0.1f);
            vertices[197] = new Vertex(-0.6f, 0.5f, 0.3f);
            vertices[198] = new Vertex(-0.4f, 0.5f, -0.8f);
            vertices[199] = new Vertex(-0.4f, 0.5f, -0.6f);
            vertices[200] = new Vertex(-0.4f, 0.5f, -0.4f);
            vertices[201] = new Vertex(-0.4f, 0.5f, -0.2f);
            vertices[202] = new Vertex(-0.4f, 0.5f, 0.0f);
            vertices[203] = new Vertex(-0.4f, 0.5f, 0.2f);
            vertices[204] = new Vertex(-0.2f, 0.5f, -0.9f);
            vertices[205] = new Vertex(-0.2f, 0.5f, -0.7f);
            vertices[206] = new Vertex(-0.2f, 0.5f, -0.5f);
            vertices[207] = new Vertex(-0.2f, 0.5f, -0.3f);
            vertices[208] = new Vertex(-0.2f, 0.5f, -0.1f);
            vertices[209] = new Vertex(-0.2f, 0.5f, 0.1f);
            vertices[210] = new Vertex(0.0f, 0.5f, -1.0f);
            vertices[211] = new Vertex(0.0f, 0.5f, -0.8f);
            vertices[212] = new Vertex(0.0f, 0.5f, -0.6f);
            vertices[213] = new Vertex(0.0f, 0.5f, -0.4f);
            vertices[214] = new Vertex(0.0f, 0.5f, -0.2f);
            vertices[215] = new Vertex(0.0f, 0.5f, 0.0f);

            return vertices;
        }

        // Nézet transzformálása panelméret-változáskor

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Repeats the view setup from the constructor. The GL control is anchored on all sides
            // inside an anchored panel, so its size follows the form. If the projection changes,
            // both places must change together.
            int w = glControl.Width;
            int h = glControl.Height;
            float sx = Math.Min((float)glControl.Height / glControl.Width, 1) * 0.5f;
            float sy = Math.Min((float)glControl.Width / glControl.Height, 1) * 0.5f;

            Gl.glViewport(0, 0, w, h);
            Gl.glMatrixMode(Gl.GL_PROJECTION);
            Gl.glLoadIdentity();
            Gl.glScalef(sx, sy, 0.5f);
            Gl.glMatrixMode(Gl.GL_MODELVIEW);
            Gl.glLoadIdentity();
        }

        // Alaphelyzetbe állítás gombhoz tartozó metódus

        private void button_Click(object sender, EventArgs e)
        {
            // Assignment runs right to left, so each scroll bar is set to 0 first, which fires DoX
            // or DoY for the current mode. Then the angle, velocity and acceleration are all
            // zeroed, whatever mode is checked.
            modModRotX = modRotX = rotX = vScrollBar.Value = 0;
            modModRotY = modRotY = rotY = hScrollBar.Value = 0;
        }

        // Gombos egérírányítás

        private void glControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a drag and records where it began, so the first move event measures from the
            // press point.
            dragging = true;

            oldX = e.X;
            oldY = e.Y;
        }

        /// <summary>
        /// Each pixel of pointer movement moves the scroll bar by one, clamped to ±180, the scroll
        /// bars' range. The value change itself runs DoX or DoY; the explicit calls then re-apply
        /// the current values. So a drag acts in whichever mode is checked: angle, velocity or
        /// acceleration.
        /// </summary>
        private void glControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                hScrollBar.Value = Math.Min(Math.Max(hScrollBar.Value + e.X - oldX, -180), 180);
                vScrollBar.Value = Math.Min(Math.Max(vScrollBar.Value + e.Y - oldY, -180), 180);
                DoX();
                DoY();

                oldX = e.X;
                oldY = e.Y;
            }
        }

        /// <summary>
        /// Ends the drag; later moves without a button press are ignored.
        /// </summary>
        private void glControl_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        // Jelenet kirajzolása

        private void glControl_Paint(object sender, PaintEventArgs e)
        {
            // Törlés

            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);

            // Forgatás

            Gl.glPushMatrix();
            // x is turned first, then y, so rotY spins the scene about its own vertical axis and
            // rotX tilts that result.
            Gl.glRotatef(rotX, 1, 0, 0);
            Gl.glRotatef(rotY, 0, 1, 0);

            // Rács

            Gl.glPushMatrix();
            // The grid alone turns up to 90 degrees about y as it moves toward HSV, and its x is
            // squeezed by up to about 0.894. DrawModel stretches each shape to offset the squeeze.
            // The pop keeps both out of DrawAxes.
            Gl.glRotatef(-hsvWeight * 90, 0, 1, 0);
            Gl.glScalef(-hsvWeight * 0.10557281f + 1, 1, 1);
            DrawModel();
            Gl.glPopMatrix();

            // Koordinátarendszer

            DrawAxes();
            Gl.glPopMatrix();
            Gl.glFlush();
        }

        // Átváltó logika

        private void timer_Tick(object sender, EventArgs e)
        {
            // Paraméterek

            rgbWeight = Math.Min(Math.Max(rgbWeight + modRgbWeight, 0), 1);
            // Both weights are clamped to [0, 1], so the 0.025 steps stop at the ends. A step of
            // 0.025 per tick takes 40 ticks, since the timer runs every 25 ms.
            hsvWeight = Math.Min(Math.Max(hsvWeight + modHsvWeight, 0), 1);
            modRotX = Math.Min(Math.Max(modRotX + modModRotX, -9), 9);
            modRotY = Math.Min(Math.Max(modRotY + modModRotY, -9), 9);
            // Subtracts the velocity, then wraps into (-180, 180]. Example: rotX 175 with modRotX
            // -9 gives 364, then 4, then -356, then -356, then -176. Without a wrap, rotX -20 with
            // modRotX 0 passes through 160, -200, -200 and back to -20.
            rotX = ((rotX - modRotX + 180) % 360 - 360) % 360 + 180;
            rotY = ((rotY - modRotY + 180) % 360 - 360) % 360 + 180;

            // Drawing

            glControl.Draw();

            // Text

            labelRx.Text = $"Rx = {Math.Abs(rotX).ToString("0")}°";
            // Velocity and acceleration are shown scaled back by 20 and 400, the divisors DoX and
            // DoY use, so the labels match the scroll bar positions. Math.Abs hides the sign, and
            // the "0" format rounds to whole numbers.
            labelVx.Text = $"Vx = {Math.Abs(modRotX * 20).ToString("0")}° / s";
            labelAx.Text = $"Ax = {Math.Abs(modModRotX * 400).ToString("0")}° / s²";
            labelRy.Text = $"Ry = {Math.Abs(rotY).ToString("0")}°";
            labelVy.Text = $"Vy = {Math.Abs(modRotY * 20).ToString("0")}° / s";
            labelAy.Text = $"Ay = {Math.Abs(modModRotY * 400).ToString("0")}° / s²";
        }

        // Görgetősávos irányítás

        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Any scroll bar change, from the user, a drag or code that sets Value, goes through
            // DoX, so setting Value from code also changes the state of the current mode.
            DoX();
        }

        private void hScrollBar_ValueChanged(object sender, EventArgs e)
        {
            DoY();
        }

        // Modellváltó rádiógombok

        private void radioButtonRGB_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the direction of the blend; timer_Tick then moves the weights toward pure RGB.
            // The designer checks this button before the handler is attached, so at startup the
            // steps stay 0.
            if (radioButtonRGB.Checked)
            {
                modRgbWeight = 0.025f;
                modHsvWeight = -0.025f;
            }
        }

        /// <summary>
        /// Reverses the steps so each tick moves the weights toward pure HSV, stopping at hsvWeight
        /// 1.
        /// </summary>
        private void radioButtonHSV_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonHSV.Checked)
            {
                modRgbWeight = -0.025f;
                modHsvWeight = 0.025f;
            }
        }

        // Rajztípusváltó rádiógombok

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // The new delegate takes effect from the next paint, because DrawModel calls draw for
            // every element.
            if (radioButton1.Checked)
            {
                draw = DrawCube;
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                draw = DrawSphere;
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                draw = DrawTeapot;
            }
        }

        // Irányítás-módváltó rádiógombok

        private void radioButtonR_CheckedChanged(object sender, EventArgs e)
        {
            // Entering rotation mode stops all motion and moves the scroll bars to the current
            // angles. Those changes run DoX and DoY in rotation mode, which write the angles back
            // as whole degrees, so rotX 37.6 becomes -37, then 37.
            if (radioButtonR.Checked)
            {
                modModRotX = modRotX = 0;
                modModRotY = modRotY = 0;
                vScrollBar.Value = -(int)rotX;
                hScrollBar.Value = -(int)rotY;
            }
        }

        /// <summary>
        /// Entering velocity mode drops the acceleration but keeps the current velocity. The scroll
        /// bars are set to velocity × 20, and DoX and DoY then write back value / 20, which
        /// truncates: 0.37 becomes 7, then 0.35.
        /// </summary>
        private void radioButtonV_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonV.Checked)
            {
                modModRotX = 0;
                modModRotY = 0;
                vScrollBar.Value = (int)(modRotX * 20);
                hScrollBar.Value = (int)(modRotY * 20);
            }
        }

        /// <summary>
        /// Entering acceleration mode centers the scroll bars, which through DoX and DoY sets the
        /// acceleration to 0 while the current velocity stays as it was.
        /// </summary>
        private void radioButtonA_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonA.Checked)
            {
                vScrollBar.Value = 0;
                hScrollBar.Value = 0;
            }
        }
    }
}
