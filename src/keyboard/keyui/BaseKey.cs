using MultiScreen.velvilix.devicemanager.revertcontroll.keymap;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace MultiScreen.velvilix.keyboard.keyui
{
    /// <summary>
    /// A view on the key-map layer. It holds its layout node (code and position relative to the
    /// picture); while editing, dragging it moves the node and marks the layer modified.
    /// </summary>
    public class BaseKey : Border
    {
        public enum State
        {
            STATE_NEW,      // just added, waiting for its key
            STATE_EDIT,     // editing: draggable
            STATE_GAME      // play: shown only, clicks pass through
        }

        /// <summary>
        /// The centre in root_panel pixels.
        /// </summary>
        public Point mAnchor;

        protected PageNFrame mPageNFrame;
        protected KeyMap.KeyNode mNode;
        protected State mState;

        private bool mDragging;
        private bool mMoved;
        private Point mDragStart;
        private Point mAnchorStart;

        public BaseKey(PageNFrame pageNFrame, KeyMap.KeyNode node, State state)
        {
            mPageNFrame = pageNFrame;
            mNode = node;
            BorderThickness = new Thickness(2);
            BorderBrush = Brushes.White;
            Background = new SolidColorBrush(Color.FromArgb(0x99, 0x33, 0x33, 0x33));
            mState = state;
            // in play the layer only shows the keys
            IsHitTestVisible = state != State.STATE_GAME;
        }

        public KeyMap.KeyNode getNode()
        {
            return mNode;
        }

        public int getCode()
        {
            return mNode.code;
        }

        /// <summary>
        /// Places the view from its relative position in a root_panel of that size.
        /// </summary>
        public virtual void layout(double width, double height)
        {
            mAnchor = new Point(mNode.x * width, mNode.y * height);
            Canvas.SetLeft(this, mAnchor.X - Width / 2);
            Canvas.SetTop(this, mAnchor.Y - Height / 2);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            Focus();
            mDragging = CaptureMouse();
            mMoved = false;
            mDragStart = e.GetPosition(mPageNFrame.root_panel);
            mAnchorStart = mAnchor;
            e.Handled = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!mDragging)
            {
                return;
            }
            Canvas panel = mPageNFrame.root_panel;
            if (panel.ActualWidth <= 0 || panel.ActualHeight <= 0)
            {
                return;
            }
            Vector offset = e.GetPosition(panel) - mDragStart;
            // the centre stays on the picture
            double x = Math.Max(0, Math.Min(panel.ActualWidth, mAnchorStart.X + offset.X));
            double y = Math.Max(0, Math.Min(panel.ActualHeight, mAnchorStart.Y + offset.Y));
            mNode.x = x / panel.ActualWidth;
            mNode.y = y / panel.ActualHeight;
            layout(panel.ActualWidth, panel.ActualHeight);
            mMoved = true;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (mDragging)
            {
                ReleaseMouseCapture();
            }
        }

        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            base.OnLostMouseCapture(e);
            mDragging = false;
            if (mMoved)
            {
                mMoved = false;
                mPageNFrame.onViewChanged();
            }
        }
    }
}
