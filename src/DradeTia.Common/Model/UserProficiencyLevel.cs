namespace DradeTia.Common.Model;

public enum UserProficiencyLevel
{
    Standart,
    Advanced
}
