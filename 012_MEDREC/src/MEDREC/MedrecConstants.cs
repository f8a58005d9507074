/*
 * Groups the program's fixed choice lists as enums nested in one class: conditions and symptoms,
 * add or edit modes, report kinds and admin tabs. No member sets a value, so each takes its
 * position counted from zero, and the declared order is the number seen by any code that casts or
 * stores these enums.
 */
namespace MEDREC
{
    public class MedrecConstants
    {
        /// <summary>
        /// The 68 members number 0 to 67 in declared order, e.g. Cancer_of_any_kind is 7 and
        /// Lung_cancer 67; inserting or reordering one shifts every later value.
        /// </summary>
        public enum DISEASE
        {
            Recent_weight_gain,
            Loss_of_sleep,
            Recent_weight_loss,
            Loss_of_appetite,
            Fatigue,
            Polio,
            Rheumatic_Fever,
            Cancer_of_any_kind,
            Skin_problems,
            Slow_healing,
            Bruise_easily,
            Skin_rashesh,
            Discoloration,
            Itching,
            Psoriasis,
            Change_in_moles,
            Change_in_skin_color,
            Skin_cancer,
            Scars,
            Sores,
            Light_headed,
            Memory_loss,
            Diffculty_speaking,
            Multiple_Sclerosis,
            Parkinson_Disease,
            Fainting,
            Concussion,
            Headaches,
            Migraines,
            Epilepsy_Seizures,
            Disorientation,
            Loss_of_Coordination,
            Difficulty_walking,
            Stroke,
            Alzheimer_Disease,
            Weakness,
            Numbness,
            Tingling,
            Tremors,
            Disk_Problem,
            Vision_problems,
            Blurred_vision,
            Double_vision,
            Glucoma,
            Hearing_loss,
            Ear_noises,
            Ear_pain,
            Mouth_sores,
            Hoarseness,
            Sore_throat,
            Nose_bleeds,
            Dental_problems,
            Hypothyroidism,
            Hyperthyrodism,
            Diabetes,
            Goiter,
            Coughing,
            Coughing_up_blood,
            Chronic_cough,
            Pneumonia,
            Difficulty_breathing,
            Asthma,
            Superficial_breathing,
            Chest_pain,
            Tuberculosis,
            Bronchitis,
            Emphysema,
            Lung_cancer

        }

        /// <summary>
        /// Add and edit modes come in pairs for users, patients and tabs, from AddUser at 0 to
        /// EditTab at 5.
        /// </summary>
        public enum FunctionMode
        {
            AddUser,
            EditUser,
            AddPatient,
            EditPatient,
            AddTab,
            EditTab
        }

        public enum ReportType
        {
            /// <summary>
            /// None is 0, so a ReportType field or default(ReportType) holds None until a report
            /// kind is set.
            /// </summary>
            None,
            ProgressNotes,
            Allergies,
            Medications,
            SummarySheet
        }

        /// <summary>
        /// Groups is 0 and Users 1, so an unset value of this enum reads as Groups.
        /// </summary>
        public enum SelectedAdminTab
        {
            Groups,
            Users
        }
    }
}
