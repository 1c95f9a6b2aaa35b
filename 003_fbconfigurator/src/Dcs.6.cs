namespace fb_configurator
{
    // taskNewNextStep(), the step machine of the Dcs tasks, stands in Dcs.Engine.cs.
}
