namespace JalviTo.AviWizard
{
}
