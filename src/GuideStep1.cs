/// <summary>
/// Guide step storing target and tip UI names; Check uses the base result, and StartShow only
/// returns when that check fails.
/// </summary>
public class GuideStep1 : GuideStepBase
{
    public string targetUI;

    public string TipUI;

    public GuideStep1(int step, int nextstep, string targetUI, string TipUI)
        : base(step, nextstep)
    {
        this.targetUI = targetUI;
        this.TipUI = TipUI;
    }

    public override bool Check()
    {
        return base.Check();
    }

    public override void StartShow()
    {
        if (!this.Check())
        {
            return;
        }
    }
}
