/*
 * Enumerates deletable record kinds: templates and three allergy categories.
 */
namespace MEDREC
{
    public enum DeletionType
    {
        Templates,
        MedicationAllergies,
        FoodAllergies,
        EnviornmentalAllergies
    }    
}
