/*
 * Builds a clickable tile showing an icon, a title and a description. Every constructor chains to
 * the parameterless one, so child controls exist before text and icon are assigned. Click is
 * rerouted to a private InnerClick event, which child controls raise through RaiseClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wellazo.Exams.Dratetra
{
    public partial class MainButton : UserControl
    {
        public string Icon { get => pictureBox.ImageLocation; set => pictureBox.ImageLocation = value; }
        public MainButton(string icon, string name, string description = null, EventHandler click = null) : this()
        {
            Icon = icon;
            QuestionName = name;
            Description = description;

            Click += click;
        }
        public MainButton(string icon, string name, string description, Form form) : this()
        {
            Icon = icon;
            QuestionName = name;
            Description = description;

            // ParentForm is read when the click happens, not at construction, when the tile has no
            // parent yet.
            this.Click += (o, e) => { Wellazo.Windows.Forms.FormHelper.ShowNext(ParentForm, form); };
        }
        public string QuestionName { get => label1.Text; set => label1.Text = value; }
        public string Description { get => label2.Text; set => label2.Text = value; }

        public new event EventHandler Click
        {
            add { InnerClick += value; }
            remove { InnerClick -= value; }
        }

        private void RaiseClick(EventArgs e)
        {
            // The event is null when nothing has subscribed.
            if (InnerClick != null)
            {
                InnerClick(this, e);
            }
        }

        public MainButton()
        {
            InitializeComponent();
            // Registered before any constructor adds handlers, so the background reset runs first
            // on each click.
            this.InnerClick += (a, b) => { this.BackColor = Color.FromArgb(241, 241, 241); };
        }
    }
}
