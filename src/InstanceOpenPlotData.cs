// Reply of logic.instanceHandler.getInstanceOpenPlot.
public class InstanceOpenPlotData
{
	public InstanceOpenPlotData ()
	{
	}
}
