/// <summary>
/// Base guide step holding its own and next step numbers; Check passes by default and StartShow
/// does nothing until overridden.
/// </summary>
public class GuideStepBase
{
    public int currentStep;

    public int nextStep;

    public bool isFinish;

    public GuideStepBase(int step, int nextstep)
    {
        this.currentStep = step;
        this.nextStep = nextstep;
    }

    public virtual bool Check()
    {
        return true;
    }

    public virtual void StartShow()
    {
    }
}
