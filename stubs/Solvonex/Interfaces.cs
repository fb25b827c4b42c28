// Stand-in for the Solvonex instrumentation/plot library (outside code, not served by any
// registry): the interfaces of Solvonex.Interfaces that the project's files name.
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Classes;

namespace Solvonex.Interfaces
{
    /// <summary>The owner of sub-objects and collections: receives their property changes.</summary>
    public interface IComponentBase
    {
        void DoPropertyChange(object sender, string propertyName);
    }

    public interface IScaleRangeAngular
    {
        double ValueToAngle(double value);
    }

    public interface IScaleDisplayAngular
    {
        Point CenterPoint { get; set; }
        int Radius { get; set; }
        int HubRadius { get; set; }
        ScaleRangeAngular Range { get; set; }
        Size RequiredSize { get; }
        void Generate(PaintArgs p);
        void Draw(PaintArgs p);
    }

    public interface IPointerGaugeAngular
    {
        void Draw(PaintArgs p, IScaleDisplayAngular display, IScaleRangeAngular range);
    }

    public interface ISegmentsLedSpiral
    {
        void Draw(PaintArgs p, bool active, float angle1, float angle2, int innerRadius, Color color);
        Color GetStateColor(Color color, bool value);
    }

    public interface ISwitchPanelPanel
    {
        void Draw(PaintArgs p, int position);
    }

    /// <summary>Mouse input of a plot object: whether a mouse event falls on it.</summary>
    public interface IUIInput
    {
        bool HitTest(MouseEventArgs e);
    }
}

namespace Solvonex.Delegates
{
    using System;

    public delegate void AddRemoveObjectEventHandler(object sender, ObjectEventArgs e);
    public delegate void ValueDoubleEventHandler(object sender, ValueDoubleEventArgs e);
    public delegate void ValueLongEventHandler(object sender, ValueLongEventArgs e);
    public delegate void PropertyChangeEventHandler(object sender, Solvonex.Classes.PropertyChangedEventArgs e);
    public delegate void PlotDataViewZoomBoxEventHandler(object sender, PlotDataViewZoomBoxEventArgs e);
    public delegate void PlotDataCursorCustomizeHintTextEventHandler(object sender, PlotDataCursorCustomizeHintTextEventArgs e);
    public delegate void PrintEventHandler(object sender, PrintEventArgs e);
    public delegate void PrintPageEventHandler(object sender, Solvonex.Classes.PrintPageEventArgs e);
    public delegate void SaveDialogEventHandler(object sender, SaveDialogEventArgs e);
}
