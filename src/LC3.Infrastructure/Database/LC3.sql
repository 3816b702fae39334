-- The device catalogue that the data access objects read; LC3.db is built from this script:
--   sqlite3 LC3.db < LC3.sql
-- Only the tables and columns that the DAOs' queries read. Units: currents in A, wire impedance
-- in ohm/km, panel loop voltages in hundredths of a volt, device operating voltage in V. Address
-- layers are AddressLayersEnum masks (1 Xp0, 2 Core01, 4 Core23, ...), certifications are masks of
-- ApprovalSettingEnum (1 EN54, 2 UL), point positions are 0 device, 1 base, 2 remote, isolator ids
-- are IsolatorType values (0 none, 1 20D, 2 20I, 3 20C) and feature ids are FeatureId values.

CREATE TABLE manufacturers (
    manufacturer_id INTEGER PRIMARY KEY,
    long_name TEXT NOT NULL
);

CREATE TABLE panels (
    panel_id INTEGER PRIMARY KEY,
    panel_name TEXT NOT NULL,
    manufacturer_id INTEGER NOT NULL REFERENCES manufacturers (manufacturer_id),
    loops INTEGER NOT NULL,
    impedance REAL NOT NULL,
    max_alarm_led INTEGER NOT NULL,
    max_remote_led INTEGER NOT NULL,
    max_loop_current REAL NOT NULL,
    max_addresses INTEGER NOT NULL,
    configurable_remote_leds INTEGER NOT NULL,
    configurable_leds INTEGER NOT NULL,
    min_loop_voltage INTEGER NOT NULL,
    supported_address_layers INTEGER NOT NULL,
    min_loop_voltage_core INTEGER NOT NULL
);

CREATE TABLE cable_types (
    cable_type_id INTEGER PRIMARY KEY,
    cable_description TEXT NOT NULL,
    core_to_core INTEGER NOT NULL,
    core_to_shield REAL NOT NULL,
    locale TEXT,
    fireproof TEXT NOT NULL
);

CREATE TABLE wires (
    wire_id INTEGER PRIMARY KEY,
    cross_section_area REAL NOT NULL,
    impedance REAL NOT NULL,
    unit TEXT NOT NULL
);

CREATE TABLE cable_type_wires (
    cable_type_id INTEGER NOT NULL REFERENCES cable_types (cable_type_id),
    wire_id INTEGER NOT NULL REFERENCES wires (wire_id),
    PRIMARY KEY (cable_type_id, wire_id)
);

CREATE TABLE labels (
    label_id INTEGER PRIMARY KEY,
    short_text TEXT,
    long_text TEXT NOT NULL,
    label_order_id INTEGER NOT NULL
);

CREATE TABLE label_groups (
    group_id INTEGER PRIMARY KEY
);

CREATE TABLE label_groups_labels (
    group_id INTEGER NOT NULL REFERENCES label_groups (group_id),
    label_id INTEGER NOT NULL REFERENCES labels (label_id),
    PRIMARY KEY (group_id, label_id)
);

CREATE TABLE features (
    feature_id INTEGER PRIMARY KEY,
    feature_label TEXT NOT NULL
);

CREATE TABLE generic_models (
    model_id INTEGER PRIMARY KEY,
    point_position_id INTEGER NOT NULL,
    qui_current REAL NOT NULL,
    edl INTEGER NOT NULL,
    min_operating_voltage REAL NOT NULL,
    max_devices INTEGER NOT NULL
);

CREATE TABLE active_current_values (
    model_id INTEGER NOT NULL REFERENCES generic_models (model_id),
    feature_id INTEGER NOT NULL REFERENCES features (feature_id),
    label_id INTEGER NOT NULL REFERENCES labels (label_id),
    active_current REAL NOT NULL,
    PRIMARY KEY (model_id, feature_id, label_id)
);

CREATE TABLE isolators (
    isolator_id INTEGER PRIMARY KEY,
    resistance REAL NOT NULL,
    test_current REAL NOT NULL
);

CREATE TABLE icons (
    icon_id INTEGER PRIMARY KEY,
    icon_description TEXT NOT NULL
);

CREATE TABLE sku_attributes (
    sku_attribute_id INTEGER PRIMARY KEY,
    on_base INTEGER NOT NULL,
    compatible_address_layers INTEGER NOT NULL,
    num_of_addresses_used INTEGER NOT NULL,
    require_core_header INTEGER NOT NULL,
    xp95_address_blocker INTEGER NOT NULL
);

CREATE TABLE categories (
    category_id INTEGER PRIMARY KEY,
    category_name TEXT NOT NULL
);

CREATE TABLE products (
    product_id INTEGER PRIMARY KEY,
    product_name TEXT NOT NULL,
    category_id INTEGER NOT NULL REFERENCES categories (category_id)
);

CREATE TABLE skus (
    sku_id INTEGER PRIMARY KEY,
    sku_name TEXT NOT NULL,
    sku_number TEXT NOT NULL,
    model_id INTEGER NOT NULL REFERENCES generic_models (model_id),
    isolator_id INTEGER NOT NULL REFERENCES isolators (isolator_id),
    sku_attribute_id INTEGER NOT NULL REFERENCES sku_attributes (sku_attribute_id),
    icon_id INTEGER NOT NULL REFERENCES icons (icon_id),
    product_id INTEGER NOT NULL REFERENCES products (product_id),
    certifications INTEGER NOT NULL,
    sku_order_id INTEGER NOT NULL
);

INSERT INTO manufacturers VALUES
    (1, 'Northfield Controls'),
    (2, 'Harbour Systems');

-- 101 and 102 are XP panels; 201 is a core panel, whose minimum loop voltage for core devices
-- (24 V) is above the standard one (20 V).
INSERT INTO panels VALUES
    (101, 'NF-2 XP', 1, 2, 0.5, 20, 10, 0.5, 126, 0, 1, 2000, 1, 2000),
    (102, 'NF-4 XP', 1, 4, 0.5, 40, 20, 0.6, 126, 1, 1, 2000, 1, 2000),
    (201, 'HS Core 2', 2, 2, 0.8, 30, 15, 0.8, 254, 1, 1, 2000, 7, 2400);

INSERT INTO cable_types VALUES
    (1, 'Two-core screened', 100, 180.0, 'en', 'n'),
    (2, 'Two-core fire resistant', 120, 200.0, 'en', 'y');

INSERT INTO wires VALUES
    (1, 1.0, 18.1, 'mm²'),
    (2, 1.5, 12.1, 'mm²'),
    (3, 2.5, 7.41, 'mm²');

INSERT INTO cable_type_wires VALUES
    (1, 1), (1, 2), (1, 3),
    (2, 2), (2, 3);

-- Labels 1-11 are the loop-wide settings, by label group; 12-14 the single settings of the alarm
-- LED, remote LED and alarm load.
INSERT INTO labels VALUES
    (1, 'Low', 'Volume low', 1),
    (2, 'Med', 'Volume medium', 2),
    (3, 'High', 'Volume high', 3),
    (4, 'XP Low', 'XP volume low', 1),
    (5, 'XP High', 'XP volume high', 2),
    (6, '1 Hz', 'Flash 1 Hz', 1),
    (7, '0.5 Hz', 'Flash 0.5 Hz', 2),
    (8, 'Off', 'Interface indication off', 1),
    (9, 'On', 'Interface indication on', 2),
    (10, 'Off', 'Local LED off', 1),
    (11, 'On', 'Local LED on', 2),
    (12, 'LED', 'Alarm LED', 1),
    (13, 'Remote', 'Remote LED', 1),
    (14, 'Load', 'Alarm load', 1);

-- The LabelGroupsEnum values: 1 volume, 2 XP volume, 3 VAD, 4 VID, 5 local LED.
INSERT INTO label_groups VALUES (1), (2), (3), (4), (5);

-- Entered out of label order, so the query's ordering shows.
INSERT INTO label_groups_labels VALUES
    (1, 3), (1, 1), (1, 2),
    (2, 5), (2, 4),
    (3, 6), (3, 7),
    (4, 8), (4, 9),
    (5, 10), (5, 11);

INSERT INTO features VALUES
    (1, 'Alarm LED'),
    (2, 'Remote LED'),
    (3, 'Volume'),
    (4, 'Visual alarm'),
    (5, 'Local LED'),
    (6, 'Visual interface'),
    (7, 'Alarm load');

-- 1 detector, 2 sounder, 3 sounder beacon, 4 base, 5 remote indicator, 6 interface, 7 call point,
-- 8 XP sounder.
INSERT INTO generic_models VALUES
    (1, 0, 0.0003, 1, 17.0, 126),
    (2, 0, 0.0005, 1, 17.0, 64),
    (3, 0, 0.0006, 1, 18.0, 64),
    (4, 1, 0.0001, 0, 17.0, 126),
    (5, 2, 0.0001, 0, 17.0, 126),
    (6, 0, 0.0004, 1, 17.0, 32),
    (7, 0, 0.0002, 1, 17.0, 126),
    (8, 0, 0.0005, 1, 17.0, 64);

INSERT INTO active_current_values VALUES
    (1, 1, 12, 0.005),
    (1, 2, 13, 0.004),
    (2, 3, 1, 0.008),
    (2, 3, 2, 0.012),
    (2, 3, 3, 0.018),
    (3, 3, 1, 0.008),
    (3, 3, 2, 0.012),
    (3, 3, 3, 0.018),
    (3, 4, 6, 0.007),
    (3, 4, 7, 0.004),
    (5, 2, 13, 0.004),
    (6, 6, 8, 0.0),
    (6, 6, 9, 0.003),
    (6, 5, 10, 0.0),
    (6, 5, 11, 0.002),
    (7, 1, 12, 0.004),
    (7, 7, 14, 0.002),
    (8, 3, 4, 0.006),
    (8, 3, 5, 0.010);

INSERT INTO isolators VALUES
    (0, 0.0, 0.0),
    (1, 0.08, 0.012),
    (2, 0.1, 0.015),
    (3, 0.12, 0.018);

INSERT INTO icons VALUES
    (1, 'Detector'),
    (2, 'Sounder'),
    (3, 'Base'),
    (4, 'Remote indicator'),
    (5, 'Interface'),
    (6, 'Call point');

-- 1 XP detector on a base, 2 XP device, 3 detector on a base for XP and core, 4 device for XP and
-- core, 5 base or remote that takes no address and fits every panel, 6 core-only detector on a
-- base.
INSERT INTO sku_attributes VALUES
    (1, 1, 1, 1, 0, 0),
    (2, 0, 1, 1, 0, 0),
    (3, 1, 3, 1, 1, 0),
    (4, 0, 3, 1, 1, 0),
    (5, 0, 511, 0, 0, 0),
    (6, 1, 6, 1, 1, 0);

INSERT INTO categories VALUES
    (1, 'Detectors'),
    (2, 'Sounders and beacons'),
    (3, 'Ancillaries'),
    (4, 'Manual call points');

INSERT INTO products VALUES
    (1, 'Optical smoke detectors', 1),
    (2, 'Sounders', 2),
    (3, 'Bases', 3),
    (4, 'Remote indicators', 3),
    (5, 'Interfaces', 3),
    (6, 'Call points', 4),
    (7, 'Sounder beacons', 2);

-- 1009 is certified for UL only; every other device for EN54.
INSERT INTO skus VALUES
    (1001, 'Optical detector', 'OD-100', 1, 0, 1, 1, 1, 1, 1),
    (1002, 'Optical detector core', 'OD-200', 1, 0, 3, 1, 1, 1, 2),
    (1003, 'Loop sounder', 'LS-100', 2, 1, 2, 2, 2, 1, 1),
    (1004, 'Sounder beacon', 'SB-200', 3, 1, 4, 2, 7, 1, 1),
    (1005, 'Isolating base', 'IB-100', 4, 2, 5, 3, 3, 1, 1),
    (1006, 'Remote indicator', 'RI-100', 5, 0, 5, 4, 4, 1, 1),
    (1007, 'Input/output interface', 'IO-100', 6, 3, 2, 5, 5, 1, 1),
    (1008, 'Call point', 'CP-100', 7, 0, 2, 6, 6, 1, 1),
    (1009, 'Call point UL', 'CP-100UL', 7, 0, 2, 6, 6, 2, 2),
    (1010, 'XP sounder', 'XS-100', 8, 0, 2, 2, 2, 1, 2),
    (1011, 'Core optical detector', 'OD-300', 1, 0, 6, 1, 1, 1, 3);
