/*
 * Holds a skill ID, a caster position, target positions and an effect count. The constructor is
 * private, so only this class can create one, and cardAction_Action runs the start step and then
 * the end step.
 */
using System.Collections;

public class CardAction
{
    public string skill_ID;
    public int caster_pos_ID;
    public ArrayList targets_pos_ID;
    public int mainTargets_pos_ID;
    public int effect_num;

    private CardAction()
    {
    }
    private void cardAction_Start()
    {
    }

    public void cardAction_Action()
    {
        this.cardAction_Start();
        this.cardAction_End();
    }

    private void cardAction_End()
    {
    }
}
