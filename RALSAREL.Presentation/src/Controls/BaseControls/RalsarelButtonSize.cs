namespace RALSAREL.Presentation.Controls.BaseControls
{
   /// <summary>
   /// Sizes ascend from Small. Small is the default value 0.
   /// </summary>
   public enum RalsarelButtonSize
    {
        Small,
        Medium,
        Large,
        ExtraLarge,
        /// <summary>
        /// FlowLayoutPanel 'i parent ederse konteynırı doldurur
        /// </summary>
        ContainerFill
    }
}
