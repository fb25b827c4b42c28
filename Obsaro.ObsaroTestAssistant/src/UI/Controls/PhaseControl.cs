/*
 * Hosts a Windows Forms control inside a Syncfusion grid cell and passes mouse clicks on the cell
 * to that control. The cell model creates the renderer. On a left click, the renderer starts
 * editing the cell and finds the child control under the pointer. It then opens a combo box,
 * toggles a check box, or replays the click on any other control.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI.Controls
{
  public class PhaseControlCellModel : GridGenericControlCellModel
  {
    protected PhaseControlCellModel( SerializationInfo info, StreamingContext context ) : base( info, context )
    {
    }
    public PhaseControlCellModel( GridModel grid ) : base( grid )
    {
    }
    // Create renderer will be called each time renderer is used.
    public override GridCellRendererBase CreateRenderer( GridControlBase oControl )
    {
      return new PhaseControlCellRenderer( oControl, this );
    }

  }
  public class PhaseControlCellRenderer : GridGenericControlCellRenderer
  {
    public PhaseControlCellRenderer( GridControlBase grid, GridCellModelBase cellModel ) : base( grid, cellModel )
    {
    }
    // Handle click event inside cell rectangle.

    protected override void OnClick( int rowIndex, int colIndex , MouseEventArgs e  )
    {
      GridCellRendererBase cellRenderer = Grid.GetCellRenderer( rowIndex, colIndex );
      GridCellLayout cellLayout = cellRenderer.GetCellLayout( rowIndex, colIndex, Grid.Model[rowIndex, colIndex] );
      bool isinside = cellLayout.ClientRectangle.Contains( new Point( e.X, e.Y ) );
      Control cellControl = Grid.Model[rowIndex, colIndex].Control;
      if ( cellControl != null )
      {
        Grid.CurrentCell.BeginEdit();
        if ( Grid.CurrentCell.HasControlFocus &&
             e.Button == MouseButtons.Left )
        {
          // Processes any pending repaints before the hosted control is hit-tested.
          Grid.Update();

          // control layout inside the cell
          Point controlPos = cellLayout.ClientRectangle.Location;
          // Converts the mouse point from grid coordinates to the hosted control's coordinates by
          // subtracting the cell's client origin; for example, a click at (120,45) in a cell at
          // (100,40) becomes (20,5).
          Point clientPos = new Point( e.X - controlPos.X, e.Y - controlPos.Y );
          // Disabled children are skipped, so a click over a disabled child falls back to the
          // container itself.
          Control target = cellControl.GetChildAtPoint( clientPos, GetChildAtPointSkip.Disabled );
          if ( target == null )
            target = cellControl;
          else
          {
            Point p = target.Location;
            // Shifts the point again, this time into the child's own coordinates; for example,
            // (20,5) over a child at (10,0) becomes (10,5).
            clientPos = new Point( clientPos.X - p.X, clientPos.Y - p.Y );
          }
          // The exact type is compared, so subclasses of ComboBox or CheckBox fall through to the
          // simulated click.
          if(target.GetType() == typeof( ComboBox ) )
          {
            ((ComboBox)target).DroppedDown = true;
          }
          else if(target.GetType() == typeof( CheckBox ))
          {
            CheckBox checkBox = (CheckBox)target;
            checkBox.Checked = !checkBox.Checked;
          }
          else
          {
            Syncfusion.Drawing.ActiveXSnapshot.FakeLeftMouseClick( target, clientPos );
          }
        }
      }

    }
  }
}
