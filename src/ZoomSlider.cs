/*
 * Provides a bottom editor margin for one text view: a 30-pixel-tall canvas that holds a
 * SliderControl bound to that view. The constructor subscribes to the view's LayoutChanged event,
 * and each layout change calls UpdateSlider, so zoom changes made outside the slider show up in
 * it. Dispose removes that subscription once and sets the disposed flag. After that,
 * VisualElement, MarginSize and Enabled throw ObjectDisposedException.
 */
using Microsoft.VisualStudio.Text.Editor;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZoomSliderVSX
{
    /// <summary>
    /// Represents a zoom control
    /// </summary>
    class ZoomSlider : Canvas, IWpfTextViewMargin
    {
        /// <summary>
        /// The factory's Name attribute uses this same string, GetTextViewMargin matches against
        /// it, and ObjectDisposedException reports it as the object name.
        /// </summary>
        public const string MarginName = "ZoomSlideBar";
        IWpfTextView _textView;
        private bool _isDisposed = false;
        SliderControl _slider = null;

        public ZoomSlider(IWpfTextView textView)
        {
            _textView = textView;

            this.Height = 30;
            this.ClipToBounds = true;
            this.Background = new SolidColorBrush(Color.FromArgb(60, 41, 57, 85));
            // Mirrors the canvas layout, so the slider placed at the canvas origin lines up from
            // the right edge.
            this.FlowDirection = FlowDirection.RightToLeft; // Right to left direction
            // Updates the slider when the view's layout changes
            _textView.LayoutChanged += OnLayoutChanged;

            _slider = new SliderControl(_textView);
            this.Children.Add(_slider);
        }

        void OnLayoutChanged(object sender, TextViewLayoutChangedEventArgs e)
        {
            // Passes each layout change on so the slider can pick up the view's current zoom.
            if (_slider != null) _slider.UpdateSlider();
        }

        private void ThrowIfDisposed()
        {
            if (_isDisposed)
                throw new ObjectDisposedException(MarginName);
        }

        public FrameworkElement VisualElement
        {
            get
            {
                ThrowIfDisposed();
                return this;
            }
        }

        public double MarginSize
        {
            get
            {
                ThrowIfDisposed();
                // ActualHeight is 0 until WPF has laid the canvas out, and 30 after that, given
                // the fixed Height.
                return this.ActualHeight;
            }
        }

        public bool Enabled
        {
            get
            {
                ThrowIfDisposed();
                return true;
            }
        }

        public ITextViewMargin GetTextViewMargin(string marginName)
        {
            // Uses an exact, case-sensitive match: this margin is returned only for its own name,
            // and null for any other name.
            return (marginName == ZoomSlider.MarginName) ? this : null;
        }

        public void Dispose()
        {
            if (!_isDisposed)
            {
                // Detaches from the view so it no longer updates or holds this margin; later
                // member access throws ObjectDisposedException.
                _textView.LayoutChanged -= OnLayoutChanged;
                GC.SuppressFinalize(this);
                _isDisposed = true;
            }
        }
    }
}
