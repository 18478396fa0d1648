/*
 * A list row for one registered title that takes part in drag reordering through static callbacks.
 * Pressing the row, or its mark or title label, captures the mouse and reports the row id through
 * actionMouseDragStart. Label presses have their position converted to row coordinates first. On
 * release, the sibling row under the pointer becomes the target. Which half of that row the
 * pointer is on sets InsertPos, and actionMoveDragDrop receives both ids. actionMouseDragEnd is
 * then invoked in every case.
 */
namespace WM
{
    public partial class UcRegisterUnit : UserControl
    {
        /// <summary>
        /// These are static and shared by every row. When one is left null, its drag step does
        /// nothing.
        /// </summary>
        public static Action<string>? actionMouseDragStart;
        public static Action? actionMouseDragEnd;
        public static Action<string, string, InsertPos>? actionMoveDragDrop;

        public UcRegisterUnit(ClRegisterUnit model)
        {
            InitializeComponent();
            Tag = model.id;
            labelMark.Text = model.mark.text;
            labelMark.ForeColor = model.mark.color;
            labelTitle.Text = model.title;
            // The lambda captures this model object, so invokeReassignRequested re-reads its
            // current mark and title after the object is changed in place.
            this.reassignRequested += (s, e) => { reassignModel(model); };
        }

        /// <summary>モデル内容の再反映指示</summary>
        public event EventHandler? reassignRequested;

        public enum InsertPos
        {
            Same,
            Next
        }

        #region UcRegisterUnit event

        private void labelTitle_MouseDown(object? sender, MouseEventArgs e)
        {
            OnMouseDown_OptimizeUc(sender, e);
        }

        private void labelMark_MouseDown(object? sender, MouseEventArgs e)
        {
            OnMouseDown_OptimizeUc(sender, e);
        }

        private void UcRegisterUnit_MouseDown(object? sender, MouseEventArgs e)
        {
            if (sender is UcRegisterUnit ucRu) {
                if (ucRu.Tag is string dragedId) {
                    // Capture keeps MouseUp on this row even when the pointer is released over
                    // another row, which lets MouseUp look up the drop target.
                    ucRu.Capture = true;
                    actionMouseDragStart?.Invoke(dragedId);
                }
            }
        }

        private void UcRegisterUnit_MouseUp(object? sender, MouseEventArgs e)
        {
            if (sender is UcRegisterUnit ucRu) {
                if (ucRu.Tag is string dragedId) {
                    if (ucRu.Parent is Control parent) {
                        // The release point goes to screen coordinates and then to the parent's
                        // client coordinates, because GetChildAtPoint works in the parent's
                        // coordinates.
                        Point posScreen = ucRu.PointToScreen(e.Location);
                        // Only a sibling UcRegisterUnit counts as a target, so releasing over
                        // empty space skips the move callback. Releasing over the dragged row
                        // itself passes its own id as the target.
                        if (parent.GetChildAtPoint(parent.PointToClient(posScreen)) is UcRegisterUnit ucRu2) {
                            if (ucRu2.Tag is string targetId) {
                                InsertPos insertPos = getInsertPos(ucRu2, posScreen);

                                actionMoveDragDrop?.Invoke(dragedId, targetId, insertPos);
                            }
                        }
                    }
                }
            }
            actionMouseDragEnd?.Invoke();
        }
        #endregion UcRegisterUnit event

        #region private method
        private void reassignModel(ClRegisterUnit model)
        {
            this.labelMark.Text = model.mark.text;
            this.labelMark.ForeColor = model.mark.color;
            this.labelTitle.Text = model.title;
        }
        #endregion private method

        #region public method
        public void invokeReassignRequested()
        {
            reassignRequested?.Invoke(this, EventArgs.Empty);
        }

        public void changeBackColorSelect()
        {
            this.labelMark.BackColor = Color.AliceBlue;
            this.labelTitle.BackColor = Color.AliceBlue;
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        public void changeBackColorNormal()
        {
            this.labelMark.BackColor = SystemColors.ControlLightLight;
            this.labelTitle.BackColor = SystemColors.ControlLightLight;
            this.BorderStyle = BorderStyle.None;
        }
        #endregion public method

        #region private method (helper method)
        /// <summary>
        /// Returns null when sender isn't a Control, and OnMouseDown_OptimizeUc then raises
        /// nothing.
        /// </summary>
        private MouseEventArgs? newUcMouseEventArgs(object? sender, MouseEventArgs e)
        {
            if (sender is Control control) {
                Point posUc = this.PointToClient(control.PointToScreen(e.Location));
                return new MouseEventArgs(e.Button, e.Clicks, posUc.X, posUc.Y, e.Delta);
            }
            return null;
        }

        /// <summary> マウスクリック位置の変換 ＆ 小ボタンへのバブリング抑制 </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数（クリック位置変換（小ボタン→UC））</param>
        private void OnMouseDown_OptimizeUc(object? sender, MouseEventArgs e)
        {
            // Raising OnMouseDown on the row runs UcRegisterUnit_MouseDown with this row as
            // sender, so label presses start a drag just like row presses.
            MouseEventArgs? convertE = newUcMouseEventArgs(sender, e);
            if (convertE != null) {
                OnMouseDown(convertE);
            }
        }

        private InsertPos getInsertPos(UcRegisterUnit uc, Point screenPos)
        {
            Point pos = uc.PointToClient(screenPos);
            // For example, a height of 24 gives a middle of 12. A Y of 13 or more returns Next,
            // and 0 to 12 returns Same, so the exact middle counts as Same.
            int middle = uc.Size.Height / 2;

            if (pos.Y > middle) {
                return InsertPos.Next;
            }
            return InsertPos.Same;
        }
        #endregion private method (helper method)
    }
}
