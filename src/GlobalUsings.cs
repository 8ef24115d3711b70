// Names that first-commit files use for classes and enums that stand under another name.
global using RegionOption = RegionConversionOption;
