using System.Windows.Forms;

namespace Actuel
{
    // Double-buffered control that paints the data graph.
    public class DoubleBufferedControl : Control
    {
        private DataGraph _dataGraph;

        public DoubleBufferedControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public void ConnectToGraph(DataGraph dataGraph)
        {
            _dataGraph = dataGraph;
            Redraw();
        }

        public void Redraw()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_dataGraph != null)
            {
                _dataGraph.Draw(e.Graphics, ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}
