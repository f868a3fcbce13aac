// The form as sent in a request: its symbol, type and six positions.
public class FormReq
{
	public FormReq ()
	{
	}

	public FormReq (Form form)
	{
		symbol = form.symbol;
		type = form.type;
		pos1 = form.pos1;
		pos2 = form.pos2;
		pos3 = form.pos3;
		pos4 = form.pos4;
		pos5 = form.pos5;
		pos6 = form.pos6;
	}

	public int symbol;
	public int type;
	public int pos1;
	public int pos2;
	public int pos3;
	public int pos4;
	public int pos5;
	public int pos6;
}
