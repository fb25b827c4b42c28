namespace Obsaro.FormulaEngine
{
    /// <summary>
    /// Static helpers that keep owners attached to exactly one context at a time.
    /// </summary>
    public class FormulaContextSupport
    {
        private FormulaContextSupport()
        {
        }

        /// <summary>Sets the <see cref="FormulaContext"/> for specified <see cref="IFormulaOwner"/>'s and any children.</summary>
        public static void SetContexts(FormulaContext oContext, params IFormulaOwner[] aoOwners)
        {
            foreach(var oOwner in aoOwners)
            {
                // Null owners are skipped, so callers can pass holders that are not created yet.
                if (oOwner != null) oOwner.SetContext(oContext);
            }
        }

        /// <summary>Sets the <see cref="FormulaContext"/> on a property and updates it's <see cref="FormulaContext"/>.</summary>
        public static void UpdateProperty<T>(ref T oProperty, T oValue, FormulaContext oContext) where T : IFormulaOwner
        {
            // The old value is detached first so it stops taking part in the old context.
            if (oProperty != null) oProperty.SetContext(null);

            oProperty = oValue;

            if (oProperty != null) oProperty.SetContext(oContext);
        }

        /// <summary>Sets the <see cref="FormulaContext"/> on a property and updates it's <see cref="FormulaContext"/>.</summary>
        public static void UpdateProperty(ref IFormulaOwner oProperty, IFormulaOwner oValue, FormulaContext oContext)
        {
            UpdateProperty<IFormulaOwner>(ref oProperty, oValue, oContext);
        }
    }
}
